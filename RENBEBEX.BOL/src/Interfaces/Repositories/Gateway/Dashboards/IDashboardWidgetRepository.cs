/*
 * Declares storage of widgets placed on dashboards: listing per dashboard, fetching, saving,
 * counting, deleting and adding by widget type.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    public interface IDashboardWidgetRepository
    {
        Task<IEnumerable<DashboardWidget>?> GetForDashboardAsync(int dashboardId);
        Task<int> SaveAsync(int dashboardId, DashboardWidget widget);
        Task<DashboardWidget?> GetAsync(int widgetId);
        /// <summary>
        /// GetAll is the only synchronous member here.
        /// </summary>
        IEnumerable<DashboardWidget>? GetAll();
        Task<int> CountAsync(int dataWidgetId, int databaseId);
        Task DeleteAsync(int widgetId);
        /// <summary>
        /// databaseId is nullable, so a widget can be added without a database.
        /// </summary>
        Task<int> AddAsync(int dashboardId, WidgetType widgetType, int? databaseId);
    }
}
