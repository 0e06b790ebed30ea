/*
 * Declares the asynchronous contract for gateway user accounts. It covers creating a user with a
 * password, looking users up by id or username, and listing them by state. It also covers password
 * changes and resets, activation, deactivation, deletion, restoration and sign-in records. Most
 * mutating calls take a UserPrincipalities value alongside the target user.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserManager
    {
        Task<ModifyUserResult> CreateAsync(GatewayUser user, string password, UserPrincipalities userPrincipalities);

        Task<IEnumerable<GatewayUser>> GetActiveUsersAsync();

        Task<IEnumerable<GatewayUser>> GetDeletedUsersAsync();

        Task<IEnumerable<GatewayUser>> GetUsersAsync();

        Task<GatewayUser> GetUserAsync(Guid userId);

        Task<GatewayUser> GetUserAsync(string username);

        Task ResetPasswordAsync(Guid userId, string newPassword);

        Task UpdateAsync(GatewayUser user);

        Task UnlockAsync(Guid userId);

        Task<IEnumerable<GatewayUser>> GetInactiveUsersAsync();

        Task UpdateProfileAsync(GatewayUser user, UserPrincipalities userPrincipalities);

        Task ActivateAsync(Guid userId, UserPrincipalities userPrincipalities);

        Task DeactivateAsync(Guid userId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes two UserPrincipalities values, userPrincipalities and actingUser, plus a separate
        /// transferTo Guid.
        /// </summary>
        Task DeleteUserAsync(UserPrincipalities userPrincipalities, Guid transferTo, UserPrincipalities actingUser);

        /// <summary>
        /// The only synchronous member here; it takes no input and returns the password as a
        /// string.
        /// </summary>
        string GeneratePassword();

        /// <summary>
        /// Unlike ResetPasswordAsync, this needs the current password and returns a
        /// ModifyUserResult rather than a bare Task.
        /// </summary>
        Task<ModifyUserResult> ChangePasswordAsync(Guid userId, string currentPassword, string newPassword);

        Task<IEnumerable<UserSignIn>> GetSignInsAsync(Guid userId);

        Task AddSignInAsync(Guid userId);

        Task MoveAssociationsAsync(UserPrincipalities userPrincipalities, string newUserName);

        Task RestoreUserAsync(Guid userId, UserPrincipalities userPrincipalities);
    }
}
