/*
 * Serves packages, features and per-user feature access from one FeaturePackageCache object held
 * on the application cache service. Every public read goes through GetOrCreateCacheObjectAsync. On
 * a miss, that method reads all web features from the repository and hands them to the builder.
 * The built object is kept for later reads only when caching is enabled. ClearCache drops the
 * stored object so the next read rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.DI;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Managers.Security;

public class WebFeatureCacheManager : IWebFeatureCacheManager
{
    private readonly IWebFeatureRepository _webFeatureRepository;
    private readonly IApplicationCacheService _applicationCacheService;
    private readonly IFeaturePackageCacheObjectBuilder _featurePackageCacheObjectBuilder;
    private readonly IAppSettings _appSettings;

    public WebFeatureCacheManager(
        IWebFeatureRepository webFeatureRepository,
        IApplicationCacheService applicationCacheService,
        IFeaturePackageCacheObjectBuilder featurePackageCacheObjectBuilder,
        IAppSettings appSettings)
    {
        _webFeatureRepository = webFeatureRepository;
        _applicationCacheService = applicationCacheService;
        _featurePackageCacheObjectBuilder = featurePackageCacheObjectBuilder;
        _appSettings = appSettings;
    }

    [SingleCallMethod]
    public void ClearCache() => _applicationCacheService.FeaturePackageCache = null;

    public async Task<IEnumerable<Package>> GetPackagesAsync() => (await GetOrCreateCacheObjectAsync().ConfigureAwait(false)).Packages;

    [SingleCallMethod]
    public async Task<IEnumerable<Feature>> GetFeaturesAsync() => (await GetOrCreateCacheObjectAsync().ConfigureAwait(false)).Features;

    [SingleCallMethod]
    public async Task<UserFeatureAccess> GetUserFeatureAccessAsync(Guid userId) => (await GetOrCreateCacheObjectAsync().ConfigureAwait(false)).UsersAccess
            .FirstOrDefault(x => x.UserId == userId)
        ?? new UserFeatureAccess(userId);

    /// <summary>
    /// Drops the Legacy and Masterplan packages and keeps every other package type.
    /// </summary>
    [SingleCallMethod]
    public async Task<IEnumerable<Package>> GetVisiblePackagesAsync() => (await GetPackagesAsync().ConfigureAwait(false)).Where(x => x.Type != PackageCode.Legacy && x.Type != PackageCode.Masterplan);

    /// <summary>
    /// FirstOrDefault yields the default value when no package has the requested code;
    /// GetFeatureAsync below behaves the same for features.
    /// </summary>
    [SingleCallMethod]
    public async Task<Package> GetPackageAsync(PackageCode package) => (await GetOrCreateCacheObjectAsync().ConfigureAwait(false)).Packages.FirstOrDefault(x => x.Type == package);

    [SingleCallMethod]
    public async Task<Feature> GetFeatureAsync(FeatureCode feature) => (await GetOrCreateCacheObjectAsync().ConfigureAwait(false)).Features.FirstOrDefault(x => x.Type == feature);

    private async Task<FeaturePackageCache> GetOrCreateCacheObjectAsync()
    {
        var cacheObject = _applicationCacheService.FeaturePackageCache;

        if (cacheObject is null)
        {
            cacheObject = await BuildCacheObjectAsync().ConfigureAwait(false);

            // With caching off, the built object is returned but not kept, so every call rebuilds
            // it from the repository.
            if (_appSettings.EnableCaching)
                _applicationCacheService.FeaturePackageCache = cacheObject;
        }

        return cacheObject;
    }

    private async Task<FeaturePackageCache> BuildCacheObjectAsync()
    {
        var webFeatures = await _webFeatureRepository.GetAllAsync().ConfigureAwait(false);
        var featurePackageCache = await _featurePackageCacheObjectBuilder.BuildAsync(webFeatures).ConfigureAwait(false);

        return featurePackageCache;
    }
}
