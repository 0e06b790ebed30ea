/*
 * Links a combo chart's stored settings to the graph widget settings form. SetupViewModel loads
 * the widget's settings through the combo chart manager and fills the view model.
 * SaveAdditionalSettings loads them again, copies the line-axis range back from the model and
 * saves them. Both methods cast the loaded settings to ComboChartSettings, so the manager must
 * return that type.
 */
using System;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Models;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards;

namespace RENBEBEX.PrinoNex.Managers.Charting
{
    public class ComboSettingsHandler : IComboSettingsHandler
    {
        private readonly IComboChartManager _comboChartManager;
        private readonly ITranslationService _translationService;

        public ComboSettingsHandler(IComboChartManager comboChartManager, ITranslationService translationService)
        {
            _comboChartManager = comboChartManager;
            _translationService = translationService;
        }

        public async Task SetupViewModel(GraphWidgetSettingsViewModel model, DashboardWidget widget)
        {
            var chartSettings = (ComboChartSettings)await _comboChartManager.LoadSettingsAsync(widget).ConfigureAwait(false);

            // A combo chart always draws its line series against a second axis, so the form is
            // told there is one without checking stored settings. That axis's range maps to the
            // settings' LineYAxis bounds.
            model.HasSecondaryAxis = true;
            model.SecondaryYAxisMax = chartSettings.LineYAxisMax;
            model.SecondaryYAxisMin = chartSettings.LineYAxisMin;
            model.MainAxisLabel = _translationService.GetTranslation("mde_graph_bar") + " " + _translationService.GetTranslation("Axis");
            model.SecondaryAxisLabel = _translationService.GetTranslation("mde_graph_line") + " " + _translationService.GetTranslation("Axis");

            // This switch is turned off here, while the line chart handler in this document turns
            // it on.
            model.AllowComplianceSummarySwitch = false;
        }

        public async Task SaveAdditionalSettings(GraphWidgetSettingsViewModel model, DashboardWidget widget)
        {
            var chartSettings = (ComboChartSettings)await _comboChartManager.LoadSettingsAsync(widget).ConfigureAwait(false);

            // The settings are reloaded rather than built from the model. That way every stored
            // field other than these two line-axis bounds keeps its saved value.
            chartSettings.LineYAxisMax = model.SecondaryYAxisMax;
            chartSettings.LineYAxisMin = model.SecondaryYAxisMin;

            await _comboChartManager.SaveSettingsAsync((int)widget.DataWidgetId, chartSettings).ConfigureAwait(false);
        }
    }
}
