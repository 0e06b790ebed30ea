/*
 * Starts, stops and checks user impersonation by running GatewayContext calls on the thread pool.
 * The id returned when starting is the one StopImpersonatingUserAsync takes to end that
 * impersonation.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;

namespace RENBEBEX.DAL.Gateway.Repositories.Users
{
    public class ImpersonateRepository : BaseRepository, IImpersonateRepository
    {
        public ImpersonateRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<int> StartImpersonatingUserAsync(Guid userImpresonatedId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.StartImpersonatingUser(userImpresonatedId);
            });
        }

        public Task StopImpersonatingUserAsync(int impersonateId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.StopImpersonatingUser(impersonateId);
            });
        }

        public bool IsUserBeingImpersonated(Guid userId)
        {
            // A row with no dateEnd is still open, so any such row for the user counts as an
            // active impersonation.
            return Context.tblImpersonateUsers.Any(i => i.userImpersonatedID == userId && i.dateEnd == null);
        }
    }
}
