/*
 * Exposes a settable MemoryCache instance from System.Runtime.Caching.
 */
using System.Runtime.Caching;

namespace RENBEBEX.BOL.Interfaces.Services.Infrastructure;

public interface IMemoryCacheService
{
    MemoryCache MemoryCache { get; set; }
}
