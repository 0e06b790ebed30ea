/*
 * Async contract that saves packages, features or web features through three SaveAsync overloads,
 * and records audit entries when feature or package codes are added to or removed from a user.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IWebFeatureManager
{
    Task SaveAsync(Package package);

    Task SaveAsync(Feature feature);

    Task SaveAsync(WebFeature webFeature);

    /// <summary>
    /// userId is the affected user, and the principalities are those of the user performing the
    /// change.
    /// </summary>
    Task AuditAddAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities);

    Task AuditAddAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Mirrors AuditAddAsync with the same parameters, for removal.
    /// </summary>
    Task AuditRemoveAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities);

    Task AuditRemoveAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities);
}
