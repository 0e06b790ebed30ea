using RENBEBEX.DAL.Gateway.Interfaces;
using System;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Represents an implementation of repository methods for managing dashboards, specific to the <see cref="MP5DbContext" />.
    /// </summary>
    public interface IGatewayDashboardRepository
    {
        /// <summary>
        /// Gets the dashboard with a matching id.
        /// </summary>
        /// <param name="dashboardId">The id of the dashboard.</param>
        /// <returns>The <see cref="IDashboardInfo"/> with a matchin id.</returns>
        IDashboardInfo GetDashboard(int dashboardId);

        /// <summary>
        /// Gets a dashboard for a given user.
        /// </summary>
        /// <param name="dashboardId">The id of the dashboard.</param>
        /// <param name="userId">The id of the user.</param>
        /// <returns>The <see cref="IDashboardInfo"/>.</returns>
        IDashboardInfo GetDashboardForUser(int dashboardId, Guid userId);

        /// <summary>
        /// Returns true if the user has any form of access to the dashboard.
        /// </summary>
        /// <param name="userId">The id of the user.</param>
        /// <param name="dashboardId">The id of the dashboard.</param>
        /// <returns>True if the user has access to the dashboard.</returns>
        bool UserHasAccess(Guid userId, int dashboardId);

        /// <summary>
        /// Copies the widget with a matching id to a dashboard with a matching id.
        /// </summary>
        /// <param name="dashboardWidgetId">The id of the widget to copy.</param>
        /// <param name="dashboardId">The id of the dashboard to copy to.</param>
        void CopyWidget(int dashboardWidgetId, int dashboardId);
    }
}
