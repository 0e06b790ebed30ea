namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface IDashboardDeletionManager
    {
        /// <summary>
        /// Deletes a dashboard and all associated widgets by ID.
        /// </summary>
        /// <param name="dashboardId">The ID of the dashboard.</param>
        public void DeleteDashboard(int dashboardId);

        /// <summary>
        /// Deletes a widget by ID.
        /// </summary>
        /// <param name="widgetId">The ID of the dashboards widget.</param>
        public void DeleteWidget(int widgetId);
    }
}
