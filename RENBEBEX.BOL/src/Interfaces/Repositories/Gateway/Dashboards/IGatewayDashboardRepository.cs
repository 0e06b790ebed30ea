/*
 * Declares a synchronous dashboard lookup for a user Guid, plus an access check for that user.
 */
using System;
using RENBEBEX.DAL.Gateway.Results.Dashboards;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    public interface IGatewayDashboardRepository
    {
        /// <summary>
        /// Returns a non-nullable DAL result type, unlike the nullable results elsewhere.
        /// </summary>
        DashboardResult GetDashboardForUser(int dashboardId, Guid userId);
        bool UserHasAccess(Guid userId, int dashboardId);
    }
}
