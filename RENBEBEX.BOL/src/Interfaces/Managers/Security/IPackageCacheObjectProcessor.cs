/*
 * Synchronous contract that derives package codes from a FeaturePackageCache.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IPackageCacheObjectProcessor
{
    IEnumerable<PackageCode> Process(FeaturePackageCache cacheObject);
}
