/*
 * Keeps one FeaturePackageCache in the process-wide default MemoryCache, stored as a JSON string
 * under a fixed key, so every instance of this service shares it. Each read deserializes a new
 * object, so changes to it are lost unless it is assigned back. Assigning null removes the entry.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using System;
using System.Runtime.Caching;
using System.Text.Json;

namespace RENBEBEX.PrinoNex.Services.Infrastructure;

public class ApplicationCacheService : IApplicationCacheService
{
    private const string _featureCacheKey = "FEATURES_PACKAGES";
    
    private readonly MemoryCache _memoryCache;

    public ApplicationCacheService()
    {
        _memoryCache = MemoryCache.Default;
    }
    
    public FeaturePackageCache? FeaturePackageCache
    {
        get
        {
            FeaturePackageCache? item = null;

            var data = (string?)_memoryCache.Get(_featureCacheKey);

            if (!string.IsNullOrEmpty(data))
            {
                item = JsonSerializer.Deserialize(data, FeaturePackageCacheContext.Default.FeaturePackageCache);
            }

            return item;
        }
        set
        {
            if (value != null)
            {
                var data = JsonSerializer.Serialize(value, FeaturePackageCacheContext.Default.FeaturePackageCache);

                // MaxValue means there is no time-based expiry. MemoryCache can still evict the
                // entry, after which the getter returns null.
                _memoryCache.Set(_featureCacheKey, data, DateTimeOffset.MaxValue);
            }
            else
            {
                _memoryCache.Remove(_featureCacheKey);
            }
        }
    }
}
