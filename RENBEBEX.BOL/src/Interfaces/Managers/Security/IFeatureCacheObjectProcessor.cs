/*
 * Synchronous contract that turns a FeaturePackageCache into feature codes and looks up the
 * packages that contain a given feature.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IFeatureCacheObjectProcessor
{
    IEnumerable<FeatureCode> Process(FeaturePackageCache featurePackageCache);

    /// <summary>
    /// This is the reverse lookup, from one feature to its packages.
    /// </summary>
    IEnumerable<PackageCode> GetPackagesWhichHave(FeatureCode feature);
}
