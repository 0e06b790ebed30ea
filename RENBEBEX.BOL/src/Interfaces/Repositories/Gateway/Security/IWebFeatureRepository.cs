/*
 * Declares web feature storage: adding a package or feature with two encrypted strings, and
 * adding, removing and listing WebFeature records. It also declares audit entries for adds and
 * removes, keyed by feature or package code, a target user id and the acting principalities.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
    public interface IWebFeatureRepository
    {
        /// <summary>
        /// Package and Feature additions both take granted and assigned values as already encrypted
        /// strings.
        /// </summary>
        Task AddAsync(Package package, string grantedEnrypted, string assignedEncrypted);
        Task AddAsync(Feature feature, string grantedEncrypted, string assignedEncrypted);
        /// <summary>
        /// This overload takes a WebFeature with no separate encrypted strings.
        /// </summary>
        Task AddAsync(WebFeature webFeature);
        Task<IEnumerable<WebFeature>?> GetAllAsync();
        /// <summary>
        /// Removal is overloaded by Package, Feature and WebFeature, mirroring the three add
        /// overloads.
        /// </summary>
        Task RemoveAsync(Package package);
        Task RemoveAsync(Feature feature);
        Task RemoveAsync(WebFeature webFeature);
        /// <summary>
        /// The audit calls only record the change; the add and remove calls above do not take a
        /// user or principalities.
        /// </summary>
        Task AuditAddAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities);
        Task AuditAddAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities);
        Task AuditRemoveAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities);
        Task AuditRemoveAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities);
    }
}
