using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Dashboards
{
    /// <summary>
    /// Used by the dashboard list widget, whose rows are returned as plain strings, so all
    /// formatting is applied before the result leaves this manager.
    /// </summary>
    public interface IDashboardListWidgetManager
    {
        /// <summary>
        /// Get up to 100 records for a DashboardListWidget
        /// </summary>
        /// <param name="widgetId"></param>
        /// <returns>IEnumerable rows with IEnumerable columns for each row</returns>
        Task<IEnumerable<IEnumerable<string>>> GetAsync(int widgetId);
    }
}
