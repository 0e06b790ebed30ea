using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Dashboards
{
    /// <summary>
    /// Dashboard and widget operations. Some overloads take the user's principalities and others
    /// take only ids, so the overloads without principalities do not check the caller.
    /// </summary>
    public interface IDashboardManager
    {
        /// <summary>
        /// The returned int is the new dashboard's id.
        /// </summary>
        Task<int> AddAsync(UserPrincipalities userPrincipalities, string name);
        Task<Dashboard> GetByNameAsync(UserPrincipalities userPrincipalities, string name);
        Task<IEnumerable<Dashboard>> GetForUserAsync(UserPrincipalities userPrincipalities);
        Task<Dashboard> GetAsync(UserPrincipalities userPrincipalities, int dashboardId);
        Task<bool> CanViewAsync(UserPrincipalities userPrincipalities, int dashboardId);
        Task UpdateLayoutAsync(UserPrincipalities userPrincipalities, Dashboard dashboard);
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Dashboard dashboard);
        /// <summary>
        /// This overload saves one widget; the overload above saves a whole dashboard.
        /// </summary>
        Task<int> UpdateAsync(DashboardWidget widget);
        /// <summary>
        /// The two-argument delete removes one widget from the dashboard. The one-argument delete
        /// below removes the dashboard itself.
        /// </summary>
        Task DeleteAsync(int dashboardId, int widgetId);
        Task<DashboardWidget> AddWidgetAsync(DashboardWidget widget);
        /// <summary> Get a widget's secondary data series settings (used for Report Widget secondary calendar/graph search values)</summary>
        /// <param name="databaseId"></param>
        /// <param name="dataWidgetId"></param>
        /// <returns></returns>
        Task<LineChartSettings> GetSecondarySettingsAsync(int databaseId, int dataWidgetId);

        /// <summary> Save a widget's secondary data series settings (used for Report Widget secondary calendar/graph search values)</summary>
        /// <param name="databaseId"></param>
        /// <param name="dataWidgetId"></param>
        /// <param name="settings"></param>
        Task SaveSecondarySettingsAsync(int databaseId, int dataWidgetId, LineChartSettings settings);
        /// <summary>
        /// Builds a new widget of the given type. This is the overload to use when the caller has
        /// only a type, not a built widget.
        /// </summary>
        Task<DashboardWidget> AddWidgetAsync(int dashboardId, WidgetType widgetType, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int dashboardId);
        Task<DashboardWidget> GetWidgetAsync(int widgetId);
        /// <summary>
        /// The offered types depend on the user, so the list can differ from one caller to another.
        /// </summary>
        Task<IEnumerable<KeyValuePair<WidgetType, string>>> GetWidgetTypesAsync(UserPrincipalities userPrincipalities);
    }
}
