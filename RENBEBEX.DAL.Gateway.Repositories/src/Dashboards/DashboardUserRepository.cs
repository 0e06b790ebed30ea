/*
 * Manages which users are linked to a dashboard. Add, list and remove each make one GatewayContext
 * call wrapped in AsyncHelper.Async, and the same members serve both IDashboardUserRepository and
 * IAssociationRepository<Guid>.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AsyncHelper = RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardUserRepository : BaseRepository, IDashboardUserRepository, IAssociationRepository<Guid>
    {
        public DashboardUserRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddAsync(int dashboardId, Guid userId)
        {
            return AsyncHelper.Async(() => { Context.AddDashboardUser(dashboardId, userId); });
        }

        public Task<IEnumerable<Guid>> GetForAsync(int dashboardId)
        {
            // Only the Id of each returned user row is kept. The projection is deferred until the
            // caller enumerates it.
            return AsyncHelper.Async(() => Context.GetDashboardUsers(dashboardId).Select(x => x.Id));
        }

        public Task RemoveAsync(int dashboardId, Guid userId)
        {
            return AsyncHelper.Async(() => { Context.RemoveDashboardUser(dashboardId, userId); });
        }
    }
}
