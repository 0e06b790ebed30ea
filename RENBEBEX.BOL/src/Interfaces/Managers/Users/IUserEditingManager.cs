/*
 * Declares user editing. Creating a profile with roles returns an ActionResultObject wrapping a
 * GatewayUser, and updating one by Guid returns an ActionResponse. UpdateFeaturesAsync takes the
 * target's and the acting user's UserPrincipalities separately, along with feature and package
 * codes.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserEditingManager
    {
        Task<ActionResultObject<GatewayUser>> CreateProfileAndRolesAsync(UserDetails user, UserPrincipalities userPrincipalities);

        Task<ActionResponse> UpdateProfileAndRolesAsync(Guid id, UserDetails userDetails, UserPrincipalities userPrincipalities);
        
        Task UpdateFeaturesAsync(UserPrincipalities userPrincipalities, IEnumerable<FeatureCode> features, IEnumerable<PackageCode> packages, UserPrincipalities actingUser);
    }
}
