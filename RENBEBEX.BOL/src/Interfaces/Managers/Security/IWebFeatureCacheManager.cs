/*
 * Contract for a feature cache. ClearCache is synchronous, while every read is async. Reads return
 * packages, visible packages, features, one user's access, or a single package or feature by code.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IWebFeatureCacheManager
{
    /// <summary>
    /// Returns void, so nothing is awaited and nothing is reported back.
    /// </summary>
    void ClearCache();

    /// <summary>
    /// A separate call from GetPackagesAsync, which takes the same arguments.
    /// </summary>
    Task<IEnumerable<Package>> GetVisiblePackagesAsync();

    Task<IEnumerable<Package>> GetPackagesAsync();

    Task<IEnumerable<Feature>> GetFeaturesAsync();

    Task<UserFeatureAccess> GetUserFeatureAccessAsync(Guid userId);

    Task<Package> GetPackageAsync(PackageCode package);

    Task<Feature> GetFeatureAsync(FeatureCode feature);
}
