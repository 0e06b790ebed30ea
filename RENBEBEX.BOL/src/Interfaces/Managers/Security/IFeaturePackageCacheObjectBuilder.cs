/*
 * Async contract that builds a FeaturePackageCache from a sequence of WebFeature entries.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IFeaturePackageCacheObjectBuilder
{
    Task<FeaturePackageCache> BuildAsync(IEnumerable<WebFeature> features);
}
