/*
 * Exposes MemoryCache.Default, the process-wide shared cache, unless the settable property is
 * replaced with another instance.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Services;
using System.Runtime.Caching;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
namespace RENBEBEX.BOL.Services
{
    public class MemoryCacheService : IMemoryCacheService
    {
        public MemoryCacheService()
        {
            MemoryCache = MemoryCache.Default;
        }

        public MemoryCache MemoryCache { get; set; }
    }

}
