/*
 * Declares async read and update of a dashboard report widget; only the read takes the user's
 * principalities.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Dashboards
{
    public interface IDashboardReportWidgetManager
    {
        Task<ReportWidgetData> GetAsync(int widgetId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// The title and the full list of report items are passed together on each update.
        /// </summary>
        Task UpdateAsync(int widgetId, string title, IEnumerable<ReportWidgetItem> reports);
    }
}
