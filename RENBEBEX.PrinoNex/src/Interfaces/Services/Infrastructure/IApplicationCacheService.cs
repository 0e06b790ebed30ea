/*
 * Exposes a feature package cache property that can be both read and replaced.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

public interface IApplicationCacheService
{
    FeaturePackageCache FeaturePackageCache { get; set; }
}
