/*
 * Declares two asynchronous steps for a graph widget's settings view model: filling it from a
 * widget and saving its additional settings.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.PrinoNex.Models;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Charting
{
    public interface IWidgetSettingsHandler
    {
        Task SetupViewModel(GraphWidgetSettingsViewModel model, DashboardWidget widget);

        Task SaveAdditionalSettings(GraphWidgetSettingsViewModel model, DashboardWidget widget);
    }
}
