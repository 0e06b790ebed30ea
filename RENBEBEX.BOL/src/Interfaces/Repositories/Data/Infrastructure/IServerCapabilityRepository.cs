/*
 * Declares one asynchronous check that reports whether a given ServerCapability value is
 * available.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure
{
    public interface IServerCapabilityRepository
    {
        Task<bool> IsAvailableAsync(ServerCapability capability);
    }
}
