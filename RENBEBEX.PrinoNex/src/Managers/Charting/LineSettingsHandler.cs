/*
 * Links a line chart's stored settings to the graph widget settings form. SetupViewModel copies
 * the secondary-axis flag and range from the loaded settings, labels both axes with translated
 * texts and allows the compliance summary switch. SaveAdditionalSettings reloads the settings. It
 * writes the form's secondary range back only when the stored settings already have a secondary
 * axis.
 */
using System;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Models;
using RENBEBEX.PrinoNex.Models;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards;

namespace RENBEBEX.PrinoNex.Managers.Charting
{
    public class LineSettingsHandler : ILineSettingsHandler
    {
        private readonly ILineChartManager _lineChartManager;
        private readonly ITranslationService _translationService;

        public LineSettingsHandler(ILineChartManager lineChartManager, ITranslationService translationService)
        {
            _lineChartManager = lineChartManager;
            _translationService = translationService;
        }

        public async Task SetupViewModel(GraphWidgetSettingsViewModel model, DashboardWidget widget)
        {
            var chartSettings = (LineChartSettings)await _lineChartManager.LoadSettingsAsync(widget).ConfigureAwait(false);

            // Unlike the combo handler, whether a second axis shows comes from the stored settings
            // rather than a fixed true.
            model.HasSecondaryAxis = chartSettings.HasSecondaryAxis;
            model.SecondaryYAxisMax = chartSettings.SecondaryYAxisMax;
            model.SecondaryYAxisMin = chartSettings.SecondaryYAxisMin;
            model.MainAxisLabel = _translationService.GetTranslation("MainAxis");
            model.SecondaryAxisLabel = _translationService.GetTranslation("SecondaryAxis");

            model.AllowComplianceSummarySwitch = true;
        }

        public async Task SaveAdditionalSettings(GraphWidgetSettingsViewModel model, DashboardWidget widget)
        {
            var chartSettings = (LineChartSettings)await _lineChartManager.LoadSettingsAsync(widget).ConfigureAwait(false);
            // The flag is read from the stored settings, not from the model. When it is false
            // nothing is saved, and the secondary range entered on the form is dropped.
            if (chartSettings.HasSecondaryAxis)
            {
                chartSettings.SecondaryYAxisMax = model.SecondaryYAxisMax;
                chartSettings.SecondaryYAxisMin = model.SecondaryYAxisMin;

                await _lineChartManager.SaveSettingsAsync((int)widget.DataWidgetId, chartSettings).ConfigureAwait(false);
            }
        }
    }
}
