/*
 * Exposes the links between a dashboard and its roles as tasks, each wrapping one GatewayContext
 * call in AsyncHelper.Async. Add and remove pass the dashboard id and role Guid straight through,
 * and the read keeps only each row's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardRoleRepository : BaseRepository, IDashboardRoleRepository
    {
        public DashboardRoleRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task AddAsync(int dashboardId, Guid roleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddDashboardRole(dashboardId, roleId);
            });
        }

        public Task<IEnumerable<Guid>> GetForAsync(int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                // Select is deferred, so the Id projection runs only when the caller enumerates
                // the returned sequence.
                return Context.GetDashboardRoles(dashboardId).Select(x => x.Id);
            });
        }

        public Task RemoveAsync(int dashboardId, Guid roleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveDashboardRole(dashboardId, roleId);
            });
        }
    }
}
