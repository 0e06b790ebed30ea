/*
 * Builds a new FeaturePackageCache from stored WebFeature rows. Each row's encrypted assigned-user
 * and granted data is decrypted; rows at or above 1000 become packages and the rest become
 * features. The cache then goes first to the package processor and then to the feature processor.
 * Any package or feature those processors report as overused is saved back through
 * IWebFeatureManager, and a usage notification is sent for it. The feature processor also fills
 * the cache's per-user access, so the returned object is complete only after both passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Security;

public class FeaturePackageCacheObjectBuilder : IFeaturePackageCacheObjectBuilder
{
    private readonly IEncryptor _encryptor;
    private readonly IPackageCacheObjectProcessor _packageCacheObjectProcessor;
    private readonly IFeatureCacheObjectProcessor _featureCacheObjectProcessor;
    private readonly IUserManager _userManager;
    private readonly IWebFeatureManager _webFeatureManager;
    private readonly INotifyPackageFeatureUsage _notifyPackageFeatureUsage;

    public FeaturePackageCacheObjectBuilder(IEncryptor encryptor,
        IPackageCacheObjectProcessor packageCacheObjectProcessor,
        IFeatureCacheObjectProcessor featureCacheObjectProcessor,
        IUserManager userManager, 
        IWebFeatureManager webFeatureManager, 
        INotifyPackageFeatureUsage notifyPackageFeatureUsage)
    {
        _encryptor = encryptor;
        _packageCacheObjectProcessor = packageCacheObjectProcessor;
        _featureCacheObjectProcessor = featureCacheObjectProcessor;
        _userManager = userManager;
        _webFeatureManager = webFeatureManager;
        _notifyPackageFeatureUsage = notifyPackageFeatureUsage;
    }

    public async Task<FeaturePackageCache> BuildAsync(IEnumerable<WebFeature> features)
    {
        var cacheObject = new FeaturePackageCache();
        // A PackageCode.None entry is added to every cache before any stored rows.
        cacheObject.Packages.Add(new Package
        {
            Type = PackageCode.None
        });
        var activeUsers = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
        foreach (var feature in features)
        {
            // Example: a row with FeaturePackage 1001 is stored as PackageCode 1001, and a row
            // with 5 as FeatureCode 5; the number is cast directly to the enum.
            if (feature.FeaturePackage >= 1000)
            {
                var package = Unpack<Package>(feature, activeUsers);
                package.Type = (PackageCode)feature.FeaturePackage;
                cacheObject.Packages.Add(package);
            }
            else
            {
                var webFeature = Unpack<Feature>(feature, activeUsers);
                webFeature.Type = (FeatureCode)feature.FeaturePackage;
                cacheObject.Features.Add(webFeature);
            }
        }

        var overusedPackages = _packageCacheObjectProcessor.Process(cacheObject);
        foreach (var package in overusedPackages)
        {
            var packageModel = cacheObject.Packages.FirstOrDefault(x => x.Type == package);
            if (packageModel != null)
            {
                await _webFeatureManager.SaveAsync(packageModel).ConfigureAwait(false);
                await _notifyPackageFeatureUsage.NotifyAsync(packageModel).ConfigureAwait(false);
            }
        }

        // This runs after the package pass and trims each feature's AssignedTo in place, so the
        // featureModel saved below already holds only the kept users.
        var overusedFeatures = _featureCacheObjectProcessor.Process(cacheObject);
        foreach (var feature in overusedFeatures)
        {
            var featureModel = cacheObject.Features.FirstOrDefault(x => x.Type == feature);
            if (featureModel != null)
            {
                await _webFeatureManager.SaveAsync(featureModel).ConfigureAwait(false);
                await _notifyPackageFeatureUsage.NotifyAsync(featureModel).ConfigureAwait(false);
            }
        }

        return cacheObject;
    }

    /// <summary>
    /// Shared by packages and features: both derive from BaseFeaturePackage, so only Type differs,
    /// and the caller sets it.
    /// </summary>
    private TType Unpack<TType>(WebFeature feature, IEnumerable<GatewayUser> activeUsers) where TType : BaseFeaturePackage, new()
    {
        var type = new TType();
        type.AssignedTo = UnpackAssigned(feature, activeUsers);
        type.Granted = UnpackGranted(feature);
        return type;
    }

    /// <summary>
    /// Decrypted UsedData is a colon-separated list of user ids. Entries that fail to parse as a
    /// Guid or name no active user are dropped. Example: three entries, one not a Guid and one
    /// belonging to an inactive user, yield a single id. An empty or null decrypted value gives an
    /// empty list.
    /// </summary>
    private ICollection<Guid> UnpackAssigned(WebFeature feature, IEnumerable<GatewayUser> activeUsers)
    {
        var ids = new List<Guid>();
        var userIds = _encryptor.Decrypt(feature.UsedData);
        if (!string.IsNullOrEmpty(userIds))
        {
            foreach (var split in userIds.Split(':'))
            {
                if (Guid.TryParse(split, out var id) && activeUsers.Any(x => x.Id == id))
                {
                    ids.Add(id);
                }
            }
        }

        return ids;
    }

    private int UnpackGranted(WebFeature feature)
    {
        var granted = 0;
        // The decrypted value must have exactly two colon-separated parts, and the first must
        // equal this row's FeaturePackage, so granted data belonging to another row grants
        // nothing. Example: row 1001 with 1001:5 gives 5, and with 1002:5 gives 0. A count that
        // does not parse also leaves 0.
        var grantedValue = _encryptor.Decrypt(feature.GrantedData).Split(':');
        if (grantedValue.Length == 2 && int.TryParse(grantedValue[0], out var packageId) && packageId == feature.FeaturePackage)
        {
            int.TryParse(grantedValue[1], out granted);
        }

        return granted;
    }
}
