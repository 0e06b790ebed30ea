/*
 * Caches the full list of databases returned by the usp_Database_Load procedure in the
 * process-wide MemoryCache and looks single entries up by id. GetMP5Database loads the list at
 * most once per expiry window under a lock, and InvalidateDatabaseCache drops it so the next
 * lookup reloads it. Both methods share the same cache key and lock object.
 */
using RENBEBEX.DAL.Gateway.Results.Databases;
using System.Runtime.Caching;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.DAL.Gateway;

public static class GatewayDatabase
{
    private const string DATABASE_CACHE_KEY = "databaseList";
    private static readonly object cacheLock = new object();

    /// <summary>
    /// Returns the loaded row whose lDatabaseId equals databaseId, reading the cached list first
    /// and querying the gateway database only when no list is cached.
    /// </summary>
    public static usp_Database_Load_Result GetMP5Database(int databaseId, IConfiguration configuration)
    {
        var cache = MemoryCache.Default;
        var databaseList = cache[DATABASE_CACHE_KEY] as List<usp_Database_Load_Result>;
        if (databaseList == null)
        {
            // Double-checked locking: the first read avoids the lock on a hit, and the re-read
            // inside the lock stops two threads that both missed from each running the procedure.
            lock (cacheLock)
            {
                databaseList = cache[DATABASE_CACHE_KEY] as List<usp_Database_Load_Result>;
                if (databaseList == null)
                {
                    using var context = new EFGatewayContextBuilder(configuration).Build(string.Empty);

                    databaseList = context.usp_Database_Load().ToList();
                    var cacheItem = new CacheItem(DATABASE_CACHE_KEY, databaseList);
                    // Absolute expiry counted from load time, so a list loaded at 10:00 is dropped
                    // at 10:01 however often it is read, and the next call reloads it.
                    var cachePolicy = new CacheItemPolicy
                    {
                        AbsoluteExpiration = DateTimeOffset.UtcNow.AddMinutes(1) // Cache for 1 minute
                    };

                    cache.Add(cacheItem, cachePolicy);
                }
            }
        }

        // Find the database in the list
        return databaseList
            .FirstOrDefault(x => x.lDatabaseId == databaseId)!;
    }

     // Method to invalidate the cache when needed
     public static void InvalidateDatabaseCache()
     {
         var cache = MemoryCache.Default;
         if (cache.Contains(DATABASE_CACHE_KEY))
         {
             // Removing under the same lock makes a removal wait for a reload in progress to
             // finish, so it discards that freshly added list instead of running before it.
             lock (cacheLock)
             {
                 cache.Remove(DATABASE_CACHE_KEY);
             }
         }
     }

}
