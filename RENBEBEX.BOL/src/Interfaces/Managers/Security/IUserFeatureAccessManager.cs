/*
 * Async contract to read and change user feature access. Reads return one user's access or the
 * user ids tied to a package or a feature. Grant and revoke have overloads for packages and for
 * features, and a revoke-all call also exists. Each change takes the target user's principalities
 * first and the acting user's principalities last.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IUserFeatureAccessManager
{
    Task<UserFeatureAccess> GetUserFeatureAccessAsync(Guid userId);

    Task<IEnumerable<Guid>> GetAllUserIdsAsync(PackageCode package);

    Task<IEnumerable<Guid>> GetAllUserIdsAsync(FeatureCode feature);

    /// <summary>
    /// Has the same parameter type as the FeatureCode overload of GetAllUserIdsAsync but a separate
    /// name and contract.
    /// </summary>
    Task<IEnumerable<Guid>> GetUsersWithAccessToAsync(FeatureCode feature);

    /// <summary>
    /// The first UserPrincipalities is the user receiving the grant; actingUser is the one
    /// performing it.
    /// </summary>
    Task GrantAsync(UserPrincipalities userPrincipalities, PackageCode package, UserPrincipalities actingUser);

    Task GrantAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode, UserPrincipalities actingUser);

    Task RevokeAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode,
                     UserPrincipalities actingUser);

    Task RevokeAsync(UserPrincipalities userPrincipalities, PackageCode packageCode, UserPrincipalities actingUser);

    /// <summary>
    /// Takes no code, so the whole revoke applies to one target user.
    /// </summary>
    Task RevokeAllAsync(UserPrincipalities userPrincipalities, UserPrincipalities actingUser);
}
