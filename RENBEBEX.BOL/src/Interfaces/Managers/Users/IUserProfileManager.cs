/*
 * Declares reading and updating a user's profile and listing home page choices, each keyed by
 * UserPrincipalities rather than by a user id.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserProfileManager
    {
        Task<IEnumerable<KeyValuePair<BOL.Domain.Enums.Options.HomePage, string>>> GetHomePagesAsync(UserPrincipalities userPrincipalities);
        Task<UserProfile> GetProfileAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// password is nullable, so the signature allows an update with no password.
        /// </summary>
        Task UpdateProfileAsync(UserPrincipalities userPrincipalities, UserProfile profile, string? password);
    }
}
