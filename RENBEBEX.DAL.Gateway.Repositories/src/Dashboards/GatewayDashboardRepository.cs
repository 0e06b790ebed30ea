/*
 * Resolves a dashboard for a user through the Gateway GetDashboard call and treats any non-null
 * result as access.
 */
using System;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class GatewayDashboardRepository : BaseRepository, IGatewayDashboardRepository
    {
        public DashboardResult GetDashboardForUser(int dashboardId, Guid userId)
        {
            return Gateway.GetDashboard(dashboardId, userId);
        }

        public bool UserHasAccess(Guid userId, int dashboardId)
        {
            // The arguments are passed in the reverse order of this method's own parameters.
            var dashboard = GetDashboardForUser(dashboardId, userId);

            return dashboard != null;
        }
    }
}
