/*
 * Builds combo charts that overlay a line chart on a secondary axis with a bar chart on the main
 * axis. Chart data is produced by running the line chart manager and then the bar chart manager on
 * settings derived from one combo settings object, then renaming and merging their series. Loading
 * reads the bar part from the stored widget data and widget settings JSON, and the line part from
 * a separate secondary-axis repository; saving writes back only the line axis options. The title
 * is built from the merged series names, so it expects the data produced here.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.BarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.Charting.ComboCharts
{
    /// <summary>
    /// Combines the line and bar managers; per-database repositories are obtained through the
    /// injected factories.
    /// </summary>
    public class ComboChartManager : BaseChartManager, IComboChartManager, IChartManager
    {
        private readonly ILineChartManager _lineChartManager;

        private readonly IBarChartManager _barChartManager;

        private readonly IChartTitleHelper _chartTitleHelper;

        private readonly ITranslationService _translationService;

        private readonly ISelectionDateRangeManager _selectionDateRangeManager;

        private readonly Func<int, IDataWidgetRepository> _getDataWidgetFactory;

        private readonly Func<int, IDataWidgetSecondaryAxisRepository> _dataWidgetSecondaryAxisRepositoryFactory;

        public ComboChartManager(ILineChartManager lineChartManager,
                                 IBarChartManager barChartManager,
                                 IChartTitleHelper chartTitleHelper,
                                 ITranslationService translationService,
                                 ISelectionDateRangeManager selectionDateRangeManager,
                                 Func<int, IDataWidgetRepository> getDataWidgetFactory,
                                 Func<int, IDataWidgetSecondaryAxisRepository> dataWidgetSecondaryAxisRepositoryFactory)
        {
            _lineChartManager = lineChartManager;
            _barChartManager = barChartManager;
            _chartTitleHelper = chartTitleHelper;
            _translationService = translationService;
            _selectionDateRangeManager = selectionDateRangeManager;
            _getDataWidgetFactory = getDataWidgetFactory;
            _dataWidgetSecondaryAxisRepositoryFactory = dataWidgetSecondaryAxisRepositoryFactory;
        }

        /// <summary>
        /// Order matters: the line chart is generated first and its last used colour index is
        /// handed on to the bar settings, so bar colours continue where the line colours stopped.
        /// </summary>
        public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
        {
            // Both the line and bar settings are derived from this cast result, so the method
            // expects a ComboChartSettings.
            ComboChartSettings comboSettings = settings as ComboChartSettings;
            LineChartSettings lineSettings = CreateLineSettings(comboSettings);
            BaseChartData data = await _lineChartManager.GenerateChartDataAsync(lineSettings).ConfigureAwait(false);
            LineChartData lineData = data as LineChartData;

            // The line manager updates LastDefaultColourIndexUsed on lineSettings; copying it back
            // before CreateBarSettings is what carries the colour position forward.
            comboSettings.LastDefaultColourIndexUsed = lineSettings.LastDefaultColourIndexUsed;

            SummaryChartSettings barSettings = CreateBarSettings(comboSettings);
            data = await _barChartManager.GenerateChartDataAsync(barSettings).ConfigureAwait(false);
            SummaryChartData barData = data as SummaryChartData;

            // The combo sub-type follows the bar settings, which copy the combo settings'
            // sub-type.
            ComboChartData comboData = new ComboChartData
            {
                GraphType = GraphType.Combo,
                GraphSubType = barSettings.GraphSubType
            };

            comboData.LineSeries.AddRange(lineData.Series);

            if (comboData.LineSeries.Any())
            {
                // Each line series is renamed "<sample point> - <variable> (<translated
                // Secondary>)" using the first sample point and variable name of that series.
                foreach (LineChartSeries series in comboData.LineSeries)
                {
                    series.Name = string.Format(CultureInfo.CurrentCulture,
                                                "{0} - {1} ({2})",
                                                series.SamplePointNames.FirstOrDefault(),
                                                series.VariableNames.FirstOrDefault(),
                                                _translationService.GetTranslation("Secondary"));
                }

                // The line axis range comes from the line data's primary Y axis, while the flat
                // flag and flat value come from its secondary Y axis.
                comboData.LineYAxis.Max = lineData.YAxis.Max;
                comboData.LineYAxis.Min = lineData.YAxis.Min;
                comboData.LineYAxis.IsFlat = lineData.SecondaryYAxis.IsFlat;
                comboData.LineYAxis.FlatValue = lineData.SecondaryYAxis.FlatValue;
            }

            // Bar series, their data and the bar axis limits are only added when the bar data has
            // series details.
            if (barData.SeriesDetails.Any())
            {
                for (int index = 0; index < barData.SeriesDetails.Count; index++)
                {
                    // SeriesDetails and Data are paired by position: the detail at index i
                    // describes the JSON data at index i.
                    SeriesDetail series = barData.SeriesDetails.ElementAt(index);

                    string samplePointName = string.Empty;
                    string variableName = string.Empty;

                    // In the Variable sub-type each bar series is a variable, so its label is the
                    // variable name and the sample point is the first configured bar sample point;
                    // otherwise the roles swap and the first configured variable is used.
                    if (barSettings.GraphSubType == GraphSubType.Variable)
                    {
                        samplePointName = await _chartTitleHelper.SamplePointNamesAsync(comboSettings.DatabaseId, [barSettings.SamplePoints.FirstOrDefault()]).ConfigureAwait(false);
                        variableName = series.label;
                    }
                    else
                    {
                        samplePointName = series.label;
                        variableName = await _chartTitleHelper.VariableNamesAsync(comboSettings.DatabaseId, [barSettings.Variables.FirstOrDefault()], true).ConfigureAwait(false);
                    }

                    // Bar series names mirror the line names but end with the translated "Main",
                    // e.g. "<sample point> - <variable> (<Main>)".
                    BarChartSeries barSeries = new BarChartSeries
                    {
                        Colour = series.color,
                        Name = string.Format(CultureInfo.CurrentCulture,
                                             "{0} - {1} ({2})",
                                             samplePointName,
                                             variableName,
                                             _translationService.GetTranslation("Main"))
                    };

                    // The raw series data is JSON text; it is parsed into an array and flattened
                    // into date/value points.
                    JArray seriesData = ParseJsonData(barData.Data.ElementAt(index));

                    barSeries.Points.AddRange(ParseBarData(seriesData));

                    comboData.BarSeries.Add(barSeries);
                }

                // Bar axis limits are applied only when set in the combo settings;
                // CreateBarSettings does not pass them to the bar manager.
                if (comboSettings.BarYAxisMin.HasValue)
                {
                    comboData.BarYAxis.Min = comboSettings.BarYAxisMin.Value;
                }

                if (comboSettings.BarYAxisMax.HasValue)
                {
                    comboData.BarYAxis.Max = comboSettings.BarYAxisMax.Value;
                }
            }

            return comboData;
        }

        /// <summary>
        /// Builds "&lt;period&gt; &lt;summary&gt; &lt;bar names&gt;, &lt;line names&gt;, (&lt;date
        /// range&gt;)" from the series names set by GenerateChartDataAsync; the ", " separators are
        /// written even when a list is empty.
        /// </summary>
        public Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
        {
            ChartTitle chartTitle = new ChartTitle();

            ComboChartSettings comboSettings = settings as ComboChartSettings;
            // The title is read from the merged data, so data must be a ComboChartData produced by
            // GenerateChartDataAsync.
            ComboChartData comboData = data as ComboChartData;

            chartTitle.Title = string.Concat(_chartTitleHelper.GetSummaryPeriod(comboSettings.SummaryPeriod),
                                             " ",
                                             _chartTitleHelper.GetSummaryTypeText(comboSettings.SummaryFunction),
                                             " ",
                                             string.Join(", ", comboData.BarSeries.Select(s => s.Name)),
                                             ", ",
                                             string.Join(", ", comboData.LineSeries.Select(s => s.Name)),
                                             ", (",
                                             _selectionDateRangeManager.Generate(comboSettings.SelectionId, comboSettings.DatabaseId),
                                             ")");

            return Task.FromResult(chartTitle);
        }

        // Drill-down is not offered for this chart type, as for line charts.
        public Task<ChartSettings> DrillDownAsync(Interfaces.Domain.Charting.IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns null when no data widget is stored for the widget's data widget id; otherwise
        /// combines widget data, widget settings JSON and the secondary-axis record.
        /// </summary>
        public async Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget)
        {
            // A missing database id becomes 0, and that value picks the repositories used below.
            int databaseId = dashboardWidget.DatabaseId.GetValueOrDefault();
            IDataWidgetRepository dataRepository = _getDataWidgetFactory(databaseId);
            GraphWidgetData widgetData = await dataRepository.GetAsync(dashboardWidget.DataWidgetId.GetValueOrDefault()).ConfigureAwait(false);

            ComboChartSettings comboSettings = null;

            if (widgetData != null)
            {
                // The widget's Settings string is deserialized as GraphWidgetSettings; its Y axis
                // options become the bar axis options.
                GraphWidgetSettings settings = JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings);

                comboSettings = new ComboChartSettings
                {
                    EndDate = widgetData.End,
                    SelectionId = widgetData.SelectionID,
                    StartDate = widgetData.Start,
                    SummaryFunction = settings.Summary,
                    SummaryPeriod = settings.SummaryPeriod,
                    GraphSubType = settings.SubType,
                    BarYAxisMin = settings.YAxisMin,
                    BarYAxisMax = settings.YAxisMax,
                    BarYAxisInvert = settings.YAxisInvert,
                    BarYAxisLog = settings.YAxisLog,
                    DatabaseId = dashboardWidget.DatabaseId.GetValueOrDefault(),
                    GraphType = settings.ChartType,
                    Id = dashboardWidget.Id,
                    XAxisTitle = settings.XAxisTitle,
                    YAxisTitle = settings.YAxisTitle,
                    SecondaryYAxisTitle = settings.SecondaryYAxisTitle,
                    MarkerType = settings.MarkerType
                };

                if (settings.Annotations.Any())
                {
                    comboSettings.Annotations.AddRange(settings.Annotations);
                }

                // Stored ids are comma-separated text, e.g. "3, 7" becomes [3, 7] after trimming;
                // a non-numeric piece, including an empty string, makes int.Parse throw a
                // FormatException.
                comboSettings.BarSamplePoints.AddRange(widgetData.SamplePoints.Split(',').Select(s => int.Parse(s.Trim(), CultureInfo.InvariantCulture)));
                comboSettings.BarVariables.AddRange(widgetData.Variables.Split(',').Select(s => int.Parse(s.Trim(), CultureInfo.InvariantCulture)));

                // The secondary-axis record is looked up by the loaded widget data's Id and
                // supplies the line series and line axis options.
                IDataWidgetSecondaryAxisRepository secondaryAxisRepository = _dataWidgetSecondaryAxisRepositoryFactory(databaseId);

                LineChartSettings secondarySettings = await secondaryAxisRepository.GetAsync(widgetData.Id).ConfigureAwait(false);

                // Without a secondary-axis record the combo settings have no line sample points or
                // variables and default line axis values.
                if (secondarySettings != null)
                {
                    comboSettings.LineSamplePoints.AddRange(secondarySettings.SecondarySamplePoints);
                    comboSettings.LineVariables.AddRange(secondarySettings.SecondaryVariables);
                    comboSettings.LineYAxisMax = secondarySettings.SecondaryYAxisMax;
                    comboSettings.LineYAxisMin = secondarySettings.SecondaryYAxisMin;
                    comboSettings.LineYAxisInvert = secondarySettings.SecondaryYAxisInvert;
                    comboSettings.LineYAxisLog = secondarySettings.SecondaryYAxisLog;
                }
            }

            return comboSettings;
        }

        /// <summary>
        /// A secondary-axis record must already exist for dataWidgetId; only its four axis options
        /// are overwritten and saved, so its stored sample points and variables stay as they were.
        /// </summary>
        public async Task SaveSettingsAsync(int dataWidgetId, ComboChartSettings comboSettings)
        {
            IDataWidgetSecondaryAxisRepository repository = _dataWidgetSecondaryAxisRepositoryFactory(comboSettings.DatabaseId);
            LineChartSettings settings = await repository.GetAsync(dataWidgetId).ConfigureAwait(false);

            settings.SecondaryYAxisMax = comboSettings.LineYAxisMax;
            settings.SecondaryYAxisMin = comboSettings.LineYAxisMin;
            settings.SecondaryYAxisInvert = comboSettings.LineYAxisInvert;
            settings.SecondaryYAxisLog = comboSettings.LineYAxisLog;

            await repository.SaveAsync(dataWidgetId, settings).ConfigureAwait(false);
        }

        /// <summary>
        /// Maps the Line* fields of the combo settings to a standalone line chart on axis 2 with
        /// the Advanced sub-type and no threshold data; ComboListManager also calls this method.
        /// </summary>
        public LineChartSettings CreateLineSettings(ComboChartSettings settings)
        {
            LineChartSettings lineSettings = new LineChartSettings
            {
                AxisNumber = 2,
                DatabaseId = settings.DatabaseId,
                EndDate = settings.EndDate,
                GraphSubType = GraphSubType.Advanced,
                GraphType = GraphType.Line,
                Id = settings.Id,
                IncludeThresholdData = false,
                LastDefaultColourIndexUsed = settings.LastDefaultColourIndexUsed,
                SelectionId = settings.SelectionId,
                StartDate = settings.StartDate,
                SummaryFunction = settings.SummaryFunction,
                SummaryPeriod = settings.SummaryPeriod,
                YAxisMax = settings.LineYAxisMax,
                YAxisMin = settings.LineYAxisMin,
                YAxisInvert = settings.LineYAxisInvert,
                YAxisLog = settings.LineYAxisLog
            };

            lineSettings.SamplePoints.AddRange(settings.LineSamplePoints);
            lineSettings.Variables.AddRange(settings.LineVariables);

            return lineSettings;
        }

        /// <summary>
        /// Maps the Bar* fields to a bar summary chart; the summary period becomes the Series and
        /// the sub-type chooses the Category.
        /// </summary>
        private static SummaryChartSettings CreateBarSettings(ComboChartSettings settings)
        {
            SummaryChartSettings barSettings = new SummaryChartSettings
            {
                Category = settings.GraphSubType == GraphSubType.Variable ? "VARIABLE" : "SAMPLEPOINT",
                DatabaseId = settings.DatabaseId,
                EndDate = settings.EndDate,
                GraphSubType = settings.GraphSubType,
                GraphType = GraphType.Bar,
                Id = settings.Id,
                LastDefaultColourIndexUsed = settings.LastDefaultColourIndexUsed,
                SelectionId = settings.SelectionId,
                Series = settings.SummaryPeriod,
                StartDate = settings.StartDate,
                SummaryFunction = settings.SummaryFunction,
                YAxisInvert = settings.BarYAxisInvert,
                YAxisLog = settings.BarYAxisLog
            };

            barSettings.SamplePoints.AddRange(settings.BarSamplePoints);
            barSettings.Variables.AddRange(settings.BarVariables);

            return barSettings;
        }

        /// <summary>
        /// Expects an array of arrays whose elements are [date, value] pairs; all pairs from every
        /// inner array go into one flat list, e.g. [[[d1,5],[d2,7]],[[d3,2]]] yields three points.
        /// </summary>
        private static IEnumerable<ChartCoordinate> ParseBarData(JArray data)
        {
            List<ChartCoordinate> coordinates = [];

            foreach (JToken item in data)
            {
                foreach (JToken element in item)
                {
                    // Null entries are skipped, so gaps in a series produce no point instead of a
                    // failed conversion.
                    if (element != null && element.Type != JTokenType.Null)
                    {
                        ChartCoordinate coordinate = new ChartCoordinate
                        {
                            Date = element[0].Value<DateTime>(),
                            Value = element[1].Value<double>()
                        };

                        coordinates.Add(coordinate);
                    }
                }
            }

            return coordinates;
        }
    }
}
