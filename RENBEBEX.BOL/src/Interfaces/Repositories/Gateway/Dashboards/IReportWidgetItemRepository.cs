/*
 * Declares managing the report items on one report widget: listing, adding, removing and
 * reordering.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    public interface IReportWidgetItemRepository
    {
        Task<IEnumerable<ReportWidgetItem>?> GetForAsync(int widgetId);
        Task RemoveAsync(int id);
        Task AddAsync(int widgetId, ReportWidgetItem report);
        /// <summary>
        /// Changes only the order value of one item, identified by its id.
        /// </summary>
        Task UpdateOrderAsync(int id, int order);
    }
}
