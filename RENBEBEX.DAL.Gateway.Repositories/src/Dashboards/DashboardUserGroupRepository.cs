/*
 * Exposes the user groups attached to a dashboard as tasks, each wrapping one GatewayContext call
 * in AsyncHelper.Async. Add and remove pass both integer ids straight through, and the read
 * returns only each group row's Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardUserGroupRepository : BaseRepository, IDashboardUserGroupRepository
    {
        public DashboardUserGroupRepository(System.Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task AddAsync(int dashboardId, int userGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddDashboardUserGroup(dashboardId, userGroupId);
            });
        }

        public Task<IEnumerable<int>> GetForAsync(int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                // The projection is deferred, so the Ids are produced only when the caller
                // enumerates the returned sequence.
                return Context.GetDashboardUserGroups(dashboardId).Select(x => x.Id);
            });
        }

        public Task RemoveAsync(int dashboardId, int userGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveDashboardUserGroup(dashboardId, userGroupId);
            });
        }
    }
}
