/*
 * Exposes the user groups that own a dashboard as tasks, each wrapping one GatewayContext call in
 * AsyncHelper.Async. Add and remove pass both integer ids straight through, and the read returns
 * only each owner row's Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardUserGroupOwnerRepository : BaseRepository, IDashboardUserGroupOwnerRepository
    {
        public DashboardUserGroupOwnerRepository(System.Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task AddAsync(int dashboardId, int userGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddDashboardUserGroupOwner(dashboardId, userGroupId);
            });
        }


        public Task<IEnumerable<int>> GetForAsync(int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                // The projection is deferred, so the Ids are produced only when the caller
                // enumerates the returned sequence.
                return Context.GetDashboardUserGroupOwners(dashboardId).Select(x => x.Id);
            });
        }

        public Task RemoveAsync(int dashboardId, int userGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveDashboardUserGroupOwner(dashboardId, userGroupId);
            });
        }
    }
}
