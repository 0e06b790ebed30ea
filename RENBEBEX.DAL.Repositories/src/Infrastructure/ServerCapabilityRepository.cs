/*
 * Asks the context whether a server capability is available, passing the enum's integer value and
 * wrapping the call in a Task through AsyncHelper.Async.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Infrastructure
{
    public class ServerCapabilityRepository : BaseRepository, IServerCapabilityRepository
    {
        public ServerCapabilityRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<bool> IsAvailableAsync(ServerCapability capability)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetServerCapability((int)capability);
                // If the context returns no row, the capability counts as unavailable rather than
                // causing an error.
                return result != null && result.bAvailable;
            });
        }
    }
}
