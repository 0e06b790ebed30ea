/*
 * Exposes a System.Runtime.Caching MemoryCache through a settable property, so holders can replace
 * the cache instance.
 */
using System.Runtime.Caching;

namespace RENBEBEX.BOL.Interfaces.Services
{
    public interface IMemoryCacheService
    {
        MemoryCache MemoryCache { get; set; }
    }
}
