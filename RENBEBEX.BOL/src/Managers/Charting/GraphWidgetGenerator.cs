/*
 * Turns a stored dashboard widget into chart data or chart settings. Each public method fetches
 * the widget by id, reads the chart type from its JSON Settings, asks the manager factory for the
 * chart manager of that type, and has that manager build settings from the widget. The drill-down
 * paths then pass those settings through the manager's DrillDownAsync. Chart data comes from the
 * injected chart generator, which is given the final settings. A missing widget or empty Settings
 * gives null instead of an exception.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using Newtonsoft.Json;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class GraphWidgetGenerator : IGraphWidgetGenerator
    {
        /// <summary>
        /// Looks up dashboard widgets by integer id. Every public method starts with this lookup.
        /// </summary>
        readonly IGetEntity<int, DashboardWidget> _getWidget;
        readonly IChartManagerFactory _chartManagerFactory;
        readonly IChartGenerator _chartGenerator;

        #region Constructor(s)
        public GraphWidgetGenerator(IGetEntity<int, DashboardWidget> getWidget,
            IChartManagerFactory chartManagerFactory,
            IChartGenerator chartGenerator
            )
        {
            _getWidget = getWidget;
            _chartManagerFactory = chartManagerFactory;
            _chartGenerator = chartGenerator;
        }
        #endregion

        #region IGraphWidgetGenerator implementation
        /// <param name="widgetId">The id of the dashboard widget whose settings will be used.</param>
        public async Task<BaseChartData> GenerateAsync(int widgetId)
        {
            // Stays null unless the widget exists, has settings, and the manager and generator
            // both return something.
            BaseChartData result = null;
            var widget = _getWidget.Get(widgetId);
            // A widget without a Settings string cannot name a chart type, so it is treated like a
            // missing widget.
            if (widget != null && !string.IsNullOrEmpty(widget.Settings))
            {
                // Only ChartType is read here. The chart manager reads the rest of the widget
                // itself when it loads its settings.
                var graphWidgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings);
                var chartManager = _chartManagerFactory.GetManager(graphWidgetSettings.ChartType);
                var chartSettings = await chartManager.LoadSettingsAsync(widget).ConfigureAwait(false);
                // A manager may return null, for example when the widget's data source cannot be
                // found. In that case no chart is generated.
                if (chartSettings != null)
                {
                    result = await _chartGenerator.GenerateChartAsync(chartSettings).ConfigureAwait(false);
                    if (result != null)
                    {
                        // The plot title always comes from the widget's own Title, whatever title
                        // the generator produced.
                        result.PlotTitle = widget.Title;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same path as GenerateAsync, but adds a drill-down step. It does not
        /// null-check the loaded or drilled settings and does not copy the widget title onto the
        /// result.
        /// </summary>
        public async Task<BaseChartData> GenerateDrillDown(int widgetId, IDrillDownDetails drillDownDetails)
        {
            BaseChartData result = null;
            var widget = _getWidget.Get(widgetId);
            if (widget != null && !string.IsNullOrEmpty(widget.Settings))
            {
                var graphWidgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings);
                var chartManager = _chartManagerFactory.GetManager(graphWidgetSettings.ChartType);
                var originalSettings = await chartManager.LoadSettingsAsync(widget).ConfigureAwait(false);
                // The drill-down starts from the widget's stored settings, so each call drills one
                // step from the saved chart.
                var chartSettings = await chartManager.DrillDownAsync(drillDownDetails, originalSettings).ConfigureAwait(false);
                result = await _chartGenerator.GenerateChartAsync(chartSettings).ConfigureAwait(false);
            }
            return result;
        }

        public Task<ChartSettings> LoadChartSettings(int widgetId)
        {
            // Passing null drill-down details makes the other overload return the stored settings
            // unchanged.
            return LoadChartSettings(widgetId, null);
        }

        public async Task<ChartSettings> LoadChartSettings(int widgetId, IDrillDownDetails drillDownDetails)
        {
            ChartSettings chartSettings = null;
            var widget = _getWidget.Get(widgetId);
            if (widget != null && !string.IsNullOrEmpty(widget.Settings))
            {
                var graphWidgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(widget.Settings);
                var chartManager = _chartManagerFactory.GetManager(graphWidgetSettings.ChartType);
                var originalSettings = await chartManager.LoadSettingsAsync(widget).ConfigureAwait(false);
                // With details, the drilled settings are returned in place of the stored ones.
                // Without them, the stored settings pass straight through.
                if (drillDownDetails != null)
                {
                    chartSettings = await chartManager.DrillDownAsync(drillDownDetails, originalSettings).ConfigureAwait(false);
                }
                else
                {
                    chartSettings = originalSettings;
                }
            }
            return chartSettings;
        }
        #endregion
    }
}
