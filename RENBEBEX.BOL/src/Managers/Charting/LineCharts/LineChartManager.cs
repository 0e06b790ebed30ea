/*
 * Builds line chart settings and series for dashboard graph widgets. LoadSettingsAsync assembles a
 * LineChartSettings from the widget's stored JSON, its data widget record, an optional secondary
 * axis row and threshold rules. GenerateChartDataAsync queries point rows for the main axis. When
 * a secondary axis is configured, it repeats the query on a cloned settings object with AxisNumber
 * 2 and merges those series into the main result. Each pass turns rows into series, parses their
 * JSON points, asks the colour manager for colours and tracks whether the rows are flat; the
 * threshold manager then adds its data.
 */
using System.Globalization;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Managers.Charting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Axis = RENBEBEX.BOL.Domain.Charting.Axis;

namespace RENBEBEX.BOL.Managers.Charting.LineCharts;

/// <summary>
/// Generate the data for a line graph
/// </summary>
public class LineChartManager : BaseChartManager, ILineChartManager
{
    /// <summary>
    /// Each factory takes a database id and yields a repository for that database, so every call
    /// resolves its repository from the id carried by the widget or settings at hand.
    /// </summary>
    private readonly Func<int, IChartingDataRepository> _graphDataRepositoryFactory;
    private readonly IChartColourManager _chartColourManager;
    private readonly ILineChartTitleManager _lineChartTitleManager;
    private readonly ILineChartThresholdManager _lineChartThresholdManager;
    private readonly ITranslationService _translationService;
    private readonly Func<int, IDataWidgetRepository> _getDataWidgetFactory;
    private readonly Func<int, IDataWidgetSecondaryAxisRepository> _dataWidgetSecondaryAxisRepositoryFactory;
    private readonly Func<int, IDataWidgetThresholdRuleRepository> _dataWidgetThresholdRepositoryFactory;

    public LineChartManager(Func<int, IChartingDataRepository> graphDataRepositoryFactory,
        IChartColourManager chartColourManager, ILineChartTitleManager lineChartTitleManager,
        ILineChartThresholdManager lineChartThresholdManager,
        ITranslationService translationService, Func<int, IDataWidgetRepository> getDataWidgetFactory,
        Func<int, IDataWidgetSecondaryAxisRepository> dataWidgetSecondaryAxisRepositoryFactory, Func<int, IDataWidgetThresholdRuleRepository> dataWidgetThresholdRepositoryFactory)
    {
        _graphDataRepositoryFactory = graphDataRepositoryFactory;
        _chartColourManager = chartColourManager;
        _lineChartTitleManager = lineChartTitleManager;
        _lineChartThresholdManager = lineChartThresholdManager;
        _translationService = translationService;
        _getDataWidgetFactory = getDataWidgetFactory;
        _dataWidgetSecondaryAxisRepositoryFactory = dataWidgetSecondaryAxisRepositoryFactory;
        _dataWidgetThresholdRepositoryFactory = dataWidgetThresholdRepositoryFactory;
    }

    /// <summary>
    /// The result is null when the data widget lookup finds nothing, because lineSettings is only
    /// built inside the found branch. The secondary axis row and, when the Threshold flag is on,
    /// the custom threshold rules are loaded afterwards from the same database id.
    /// </summary>
    public async Task<ChartSettings> LoadSettingsAsync(Domain.Dashboards.DashboardWidget dashboardWidget)
    {
        // A missing DatabaseId or DataWidgetId becomes 0 through GetValueOrDefault, and the lookup
        // goes ahead with that value.
        var databaseId = dashboardWidget.DatabaseId.GetValueOrDefault();
        var dataWidget =
            await _getDataWidgetFactory.Invoke(databaseId).GetAsync(dashboardWidget.DataWidgetId.GetValueOrDefault()).ConfigureAwait(false);

        LineChartSettings? lineSettings = null;
        if (dataWidget != null)
        {
            var graphSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings)!;
            lineSettings = new LineChartSettings
            {
                AxisNumber = 1,
                EndDate = dataWidget.End,
                SelectionId = dataWidget.SelectionID,
                StartDate = dataWidget.Start,
                SummaryFunction = graphSettings.Summary,
                SummaryPeriod = graphSettings.SummaryPeriod,
                IncludeThresholdData = graphSettings.Threshold,
                GraphSubType = graphSettings.SubType,
                YAxisMin = graphSettings.YAxisMin,
                YAxisMax = graphSettings.YAxisMax,
                DatabaseId = dashboardWidget.DatabaseId.GetValueOrDefault(),
                GraphType = graphSettings.ChartType,
                Id = dashboardWidget.Id,
                SplitBy = graphSettings.SplitBy,
                YAxisInvert = graphSettings.YAxisInvert,
                YAxisLog = graphSettings.YAxisLog,
                XAxisTitle = graphSettings.XAxisTitle,
                YAxisTitle = graphSettings.YAxisTitle,
                SecondaryYAxisTitle = graphSettings.SecondaryYAxisTitle,
                MarkerType = graphSettings.MarkerType
            };

            if (graphSettings.LineStyles.Any())
            {
                lineSettings.LineStyles.AddRange(graphSettings.LineStyles);
            }

            if (graphSettings.Annotations.Any())
            {
                lineSettings.Annotations.AddRange(graphSettings.Annotations);
            }

            // Sample points, variables, sources and sites are stored as comma-separated integer
            // lists, so "12,7" becomes 12 and 7. Parsing uses the invariant culture and throws on
            // any entry that is not an integer, including the empty entry in "12,,7".
            if (!string.IsNullOrEmpty(dataWidget.SamplePoints))
            {
                lineSettings.SamplePoints.AddRange(dataWidget.SamplePoints.Split(',')
                    .Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
            }

            if (!string.IsNullOrEmpty(dataWidget.Variables))
            {
                lineSettings.Variables.AddRange(dataWidget.Variables.Split(',')
                    .Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
            }

            if (!string.IsNullOrEmpty(dataWidget.Sources))
            {
                lineSettings.Sources.AddRange(dataWidget.Sources.Split(',')
                    .Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
            }

            if (!string.IsNullOrEmpty(dataWidget.Sites))
            {
                lineSettings.Sites.AddRange(dataWidget.Sites.Split(',')
                    .Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
            }

            // Without a secondary axis row, the secondary lists and the secondary min, max, invert
            // and log values keep their initial values.
            var secondarySettings =
                await _dataWidgetSecondaryAxisRepositoryFactory.Invoke(databaseId).GetAsync(dataWidget.Id).ConfigureAwait(false);
            if (secondarySettings != null)
            {
                lineSettings.SecondarySamplePoints.AddRange(secondarySettings.SecondarySamplePoints);
                lineSettings.SecondaryVariables.AddRange(secondarySettings.SecondaryVariables);
                lineSettings.SecondaryYAxisMax = secondarySettings.SecondaryYAxisMax;
                lineSettings.SecondaryYAxisMin = secondarySettings.SecondaryYAxisMin;
                lineSettings.SecondaryYAxisInvert = secondarySettings.SecondaryYAxisInvert;
                lineSettings.SecondaryYAxisLog = secondarySettings.SecondaryYAxisLog;
            }

            if (lineSettings.IncludeThresholdData)
            {
                lineSettings.CustomThresholds.AddRange(await _dataWidgetThresholdRepositoryFactory.Invoke(databaseId).GetForAsync(dataWidget.Id).ConfigureAwait(false));
            }
        }

        return lineSettings!;
    }

    /// <summary>
    /// Generates the graph chart data
    /// </summary>
    public async Task<BaseChartData?> GenerateChartDataAsync(ChartSettings settings)
    {
        // Settings of any other type yield null rather than an exception.
        var lineSettings = settings as LineChartSettings;
        LineChartData? mainAxisData = null;
        if (lineSettings != null)
        {
            mainAxisData = await GenerateAxisDataAsync(lineSettings).ConfigureAwait(false);
            if (mainAxisData != null)
            {
                // Explicit Y axis limits from the settings override whatever GenerateAxisDataAsync
                // produced; a null limit keeps the generated value.
                if (lineSettings.YAxisMin != null)
                {
                    mainAxisData.YAxis.Min = lineSettings.YAxisMin.Value;
                }

                if (lineSettings.YAxisMax != null)
                {
                    mainAxisData.YAxis.Max = lineSettings.YAxisMax.Value;
                }

                // The secondary pass returns its own LineChartData whose flat state sits on
                // SecondaryYAxis because its AxisNumber is 2. Its series are appended to the main
                // series so one chart holds both axes, and an unset secondary min or max becomes
                // 0.
                var secondaryAxisData = await GenerateSecondaryAxisDataAsync(lineSettings).ConfigureAwait(false);
                if (secondaryAxisData != null)
                {
                    mainAxisData.Series.AddRange(secondaryAxisData.Series);
                    mainAxisData.SecondaryYAxis.Min = lineSettings.SecondaryYAxisMin ?? 0;
                    mainAxisData.SecondaryYAxis.Max = lineSettings.SecondaryYAxisMax ?? 0;
                    mainAxisData.SecondaryYAxis.FlatValue = secondaryAxisData.SecondaryYAxis.FlatValue;
                    mainAxisData.SecondaryYAxis.IsFlat = secondaryAxisData.SecondaryYAxis.IsFlat;
                }
            }
        }

        return mainAxisData;
    }

    /// <summary>
    /// Every call throws NotSupportedException.
    /// </summary>
    public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Generate the graph data for the secondary y axis
    /// </summary>
    private async Task<LineChartData?> GenerateSecondaryAxisDataAsync(LineChartSettings settings)
    {
        LineChartData? data = null;

        // Without HasSecondaryAxis no second query runs, the caller receives null and nothing is
        // merged.
        if (settings.HasSecondaryAxis)
        {
            var clone = (LineChartSettings)settings.Clone();
            // A secondary list replaces the main one only when it is non-empty. Secondary sample
            // points with no secondary variables therefore plot the main variables at those sample
            // points.
            if (clone.SecondarySamplePoints.Count > 0)
            {
                clone.SamplePoints.Clear();
                clone.SamplePoints.AddRange(clone.SecondarySamplePoints);
            }

            if (clone.SecondaryVariables.Count > 0)
            {
                clone.Variables.Clear();
                clone.Variables.AddRange(clone.SecondaryVariables);
            }

            // AxisNumber 2 makes GenerateAxisDataAsync record flat state on SecondaryYAxis, tags
            // each series with axis 2 and makes GetSeriesName add the translated Secondary suffix.
            clone.AxisNumber = 2;
            data = await GenerateAxisDataAsync(clone).ConfigureAwait(false);
        }

        return data;
    }

    /// <summary>
    /// Generate the graph data for the subtype/axis
    /// </summary>
    private async Task<LineChartData> GenerateAxisDataAsync(LineChartSettings settings)
    {
        // Series are generated before thresholds, so the threshold manager receives chartData with
        // this axis's series already in place.
        var chartData = new LineChartData { GraphSubType = settings.GraphSubType };

        var axis = settings.AxisNumber == 1 ? chartData.YAxis : chartData.SecondaryYAxis;

        await GenerateChartDataAsync(settings, chartData, axis).ConfigureAwait(false);
        await _lineChartThresholdManager.GenerateChartDataAsync(settings, chartData).ConfigureAwait(false);

        return chartData;
    }

    /// <summary>
    /// Returns null unless the settings are LineChartSettings and the data is LineChartData.
    /// </summary>
    public async Task<ChartTitle?> GenerateChartTitleAsync(ChartSettings? settings, BaseChartData? data)
    {
        var lineSettings = settings as LineChartSettings;
        var lineData = data as LineChartData;

        if (lineSettings != null && lineData != null)
        {
            return await _lineChartTitleManager.GenerateTitleAsync(lineSettings, lineData).ConfigureAwait(false);
        }

        return await Task.FromResult<ChartTitle?>(null).ConfigureAwait(false);
    }

    /// <summary>
    /// Each returned row becomes one series, and the flat state of the given axis is tracked along
    /// the way. The axis counts as flat only while every row with JSON has equal MinValue and
    /// MaxValue and those values are not on both sides of zero. FlatValue keeps the minimum
    /// farthest from zero and is then doubled. For example, flat rows at 5 and 3 give 10, rows at
    /// -2 give -4, and rows at 5 and -2 clear IsFlat. With no usable rows the axis stays flat with
    /// FlatValue 0.
    /// </summary>
    public async Task GenerateChartDataAsync(LineChartSettings chartSettings, LineChartData chartData, Axis axis)
    {
        // Grab the data from the database
        var data = await GetDataPointsAsync(chartSettings).ConfigureAwait(false);

        var points = data.ToList();
        var isFlat = true;
        var flatValue = 0d;
        foreach (var entry in points)
        {
            // We need both XY values so if one is missing then we can't render the line
            if (string.IsNullOrEmpty(entry.JSONData))
            {
                // Skipped rows add neither a series nor anything to the flat calculation.
                continue;
            }

            var series = new LineChartSeries();
            series.Name = GetSeriesName(chartSettings, entry.VariableName, entry.SamplePointName, entry.SplitObjectName);
            series.SamplePointIds.Add(entry.SamplePointId);
            // Double quotes in the stored names become single quotes; the Name built above uses
            // the raw names.
            series.SamplePointNames.Add(entry.SamplePointName.Replace("\"", "'"));
            series.VariableIds.Add(entry.VariableId);
            series.VariableNames.Add(entry.VariableName.Replace("\"", "'"));
            series.IsThreshold = false;
            series.AxisNumber = chartSettings.AxisNumber;

            // JSON received in the format [["Date","Value"],["2016-01-01","1.0"]]
            var lineData = ParseJsonData(entry.JSONData);

            // parse the json data into line data for the chart
            series.Points.AddRange(ParseLineData(lineData));

            // The colour manager runs after the points are parsed and before this series is added,
            // so the chartData it receives holds only the series from earlier rows.
            series.Colour = _chartColourManager.GetColourForLineSeries(chartData, chartSettings, entry, lineData);

            // A null MinValue with a non-null MaxValue counts as unequal and clears the flat
            // state. When both are null, every lifted comparison below is false and nothing
            // changes.
            if (entry.MinValue != entry.MaxValue)
            {
                isFlat = false;
            }
            else if (entry.MinValue < 0 && flatValue > 0
                 || entry.MinValue > 0 && flatValue < 0)
            {
                // We can't have thresholds on both sides of zero on a centered/flat line chart
                isFlat = false;
            }
            else if (entry.MinValue >= 0 && flatValue < entry.MinValue)
            {
                flatValue = entry.MinValue ?? 0;
            }
            else if(entry.MinValue < 0 && flatValue > entry.MinValue)
            {
                flatValue = entry.MinValue ?? 0;
            }
  
            chartData.Series.Add(series);
        }

        axis.IsFlat = isFlat;
        axis.FlatValue = flatValue * 2; // double it so we create a fake max so the line appears in the center
    }

    /// <summary>
    /// Saves through the secondary axis repository of the settings' own database, keyed by the
    /// given data widget id.
    /// </summary>
    public Task SaveSettingsAsync(int dataWidgetId, LineChartSettings lineSettings)
    {
        return _dataWidgetSecondaryAxisRepositoryFactory.Invoke(lineSettings.DatabaseId).SaveAsync(dataWidgetId, lineSettings);
    }

    /// <summary>
    /// Each element is an array read by position: index 0 as a DateTime, index 1 as text parsed
    /// into a double with the invariant culture, and index 3 as the display text. A value that does
    /// not parse, such as an empty string, leaves Value null; the point is still added, with
    /// IsEmpty set.
    /// </summary>
    private static IEnumerable<ChartCoordinate> ParseLineData(JArray data)
    {
        var points = new List<ChartCoordinate>();
        foreach (var item in data)
        {
            double? value = null;
            if (double.TryParse(item[1].Value<string>(), CultureInfo.InvariantCulture, out var dValue))
            {
                value = dValue;
            }

            var coordinate = new ChartCoordinate
            {
                Date = item[0].Value<DateTime>(),
                Value = value,
                CulturedText = item[3].Value<string>()!
            };
            coordinate.IsEmpty = coordinate.Value == null;

            points.Add(coordinate);
        }

        return points;
    }

    /// <summary>
    /// Generate the point data for use on the graph
    /// </summary>
    private async Task<IEnumerable<PointData>> GetDataPointsAsync(LineChartSettings chartSettings)
    {
        var repo = _graphDataRepositoryFactory.Invoke(chartSettings.DatabaseId);

        // IsSummarised picks the summarised query, and both queries receive the whole settings
        // object.
        var data = chartSettings.IsSummarised
            ? await repo.GetSummarisedLineDataAsync(chartSettings).ConfigureAwait(false)
            : await repo.GetLineDataAsync(chartSettings).ConfigureAwait(false);

        return data;
    }

    /// <summary>
    /// The base name depends on the subtype: SingleGraph uses the variable, MultipleSamplePoints
    /// the sample point, and any other subtype both joined by " - ". A split object name is
    /// prefixed when SplitBy is above 0. For example, variable pH at sample point Inlet under
    /// another subtype, split by Tank 1, gives "Tank 1 - pH - Inlet", followed by a bracketed
    /// translation when a secondary axis exists.
    /// </summary>
    private string GetSeriesName(LineChartSettings chartSettings, string? variableName, string? samplePointName, string? splitObjectName)
    {
        string name = chartSettings.GraphSubType switch
        {
            GraphSubType.SingleGraph => variableName!,
            GraphSubType.MultipleSamplePoints => samplePointName!,
            _ => variableName! + " - " + samplePointName,
        };

        if (chartSettings.SplitBy > 0)
        {
            name = splitObjectName! + " - " + name;
        }

        // The Secondary suffix takes precedence over Main, and a chart with only one axis gets no
        // suffix.
        if (chartSettings.AxisNumber > 1)
        {
            name = name + " (" + _translationService.GetTranslation("Secondary") + ")";
        }
        else if (chartSettings.HasSecondaryAxis)
        {
            name = name + " (" + _translationService.GetTranslation("Main") + ")";
        }

        return name;
    }
}
