/*
 * Builds scatter chart data, titles and settings for a dashboard widget, getting repositories per
 * database through id-keyed factories. LoadSettingsAsync assembles ScatterChartSettings from the
 * stored data widget and the widget's JSON settings, including ordered sample point and variable
 * id lists. GenerateChartDataAsync and GenerateChartTitleAsync read the first variable as the X
 * axis and the last as the Y axis, naming each through GenerateAxisNameAsync. Points are grouped
 * into series by id, and the chart sub type decides whether a series id is looked up as a sample
 * point, data source or sample type.
 */
namespace RENBEBEX.BOL.Managers.Charting.ScatterCharts;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ScatterCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Newtonsoft.Json;
using Axis = RENBEBEX.BOL.Domain.Charting.Axis;

/// <summary>
/// Scatter chart manager
/// </summary>
public class ScatterManager : IScatterChartManager
{
    private readonly Func<int, IDataWidgetRepository> _getDataWidgetFactory;
    private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;
    private readonly IChartTitleHelper _chartTitleHelper;
    private readonly ITranslationService _translationService;
    /// <summary>
    /// Gives the sample points of a selection, and is used only to filter and order the sample
    /// point names in the title.
    /// </summary>
    private readonly Func<int, ISamplePointRepository> _samplePointRepositoryFunc;

    /// <summary>
    /// Initialises a new instance of the <see cref="ScatterManager"/> class.
    /// </summary>
    /// <param name="getDataWidgetFactory">get data widget</param>
    /// <param name="chartingDataRepositoryFactory">Charting data repository</param>
    /// <param name="chartTitleHelper">Helper to get descriptions for ids</param>
    /// <param name="translationService">Translations service</param>
    /// <param name="samplePointRepositoryFunc">Repository for selections</param>
    public ScatterManager(
        Func<int, IDataWidgetRepository> getDataWidgetFactory,
        Func<int, IChartingDataRepository> chartingDataRepositoryFactory,
        IChartTitleHelper chartTitleHelper,
        ITranslationService translationService,
        Func<int, ISamplePointRepository> samplePointRepositoryFunc)        
    {
        _getDataWidgetFactory = getDataWidgetFactory;
        _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
        _chartTitleHelper = chartTitleHelper;
        _translationService = translationService;
        _samplePointRepositoryFunc = samplePointRepositoryFunc;
    }

    /// <summary>
    /// Generates the chart data for the settings.
    /// </summary>
    /// <param name="settings">The chart settings.</param>
    /// <returns>Chart data for the settings.</returns>
    public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
    {
        // The as-cast yields null for non-scatter settings, so the method then returns null.
        var scatterSettings = settings as ScatterChartSettings;
        ScatterChartData result = null;

        if (scatterSettings != null)
        {
            // ToList materialises the points once, so they can be sorted and grouped below.
            var points = await _chartingDataRepositoryFactory(scatterSettings.DatabaseId).GetScatterDataAsync(scatterSettings).ConfigureAwait(false);
            var dataPoints = points.ToList();

            result = new ScatterChartData();
            result.GraphSubType = scatterSettings.GraphSubType;
            // With a single variable, FirstOrDefault and LastOrDefault return the same id, so both
            // axes get the same name. An empty list passes id 0.
            result.XName = await GenerateAxisNameAsync(scatterSettings.Variables.FirstOrDefault(), scatterSettings.XDataSource, scatterSettings.XSampleType, settings).ConfigureAwait(false);
            result.YName = await GenerateAxisNameAsync(scatterSettings.Variables.LastOrDefault(), scatterSettings.YDataSource, scatterSettings.YSampleType, settings).ConfigureAwait(false);
            // An axis range is set only when both bounds are present, so a lone min or max leaves
            // the axis unset. The X range goes into SecondaryAxis.
            if (scatterSettings.YAxisMax.HasValue && scatterSettings.YAxisMin.HasValue)
            {
                result.YAxis = new Axis { Max = scatterSettings.YAxisMax.Value, Min = scatterSettings.YAxisMin.Value };
            }

            if (scatterSettings.XAxisMax.HasValue && scatterSettings.XAxisMin.HasValue)
            {
                result.SecondaryAxis = new Axis { Max = scatterSettings.XAxisMax.Value, Min = scatterSettings.XAxisMin.Value };
            }

            // Sorting by Order before grouping makes each series appear in the order of its
            // lowest-Order point and keeps its points sorted, because GroupBy preserves source
            // order. Orders 1 (A), 2 (B) and 3 (A) give series A with points 1 and 3, then series
            // B.
            foreach (var series in dataPoints.OrderBy(x => x.Order).GroupBy(x => x.SeriesId))
            {
                // Each series costs one name lookup, awaited in turn. Its SeriesId is read as a
                // sample point, data source or sample type id, depending on GraphSubType.
                var scatterSeries = new ScatterSeries
                {
                    SeriesId = series.Key,
                    Name = await GetSeriesNameAsync(settings.DatabaseId, result.GraphSubType, series.Key).ConfigureAwait(false),
                };

                foreach (var point in series)
                {
                    var values = new ScatterValues
                    {
                        X = point.XValue,
                        Y = point.YValue,
                        Date = point.Date
                    };

                    scatterSeries.Values.Add(values);
                }

                result.Data.Add(scatterSeries);
            }
        }

        return result;
    }

    /// <summary>
    /// Generates the chart title.
    /// </summary>
    /// <param name="settings">The chart settings.</param>
    /// <param name="data">The chart data.</param>
    /// <returns>Title for the chart.</returns>
    public async Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
    {
        var details = new StringBuilder();
        var scatterSettings = settings as ScatterChartSettings;
        if (scatterSettings != null)
        {
            // Names come from the selection's sample points, filtered to those in the settings and
            // sorted by their Ordering. The title follows selection order rather than settings
            // order, and it omits settings ids that are not in the selection.
            var samplePointNames = await _chartTitleHelper.SamplePointNamesAsync(scatterSettings.DatabaseId, (await _samplePointRepositoryFunc(settings.DatabaseId).GetForSelectionAsync(settings.SelectionId).ConfigureAwait(false))
                .Where(x => scatterSettings.SamplePoints.Contains(x.Id)).OrderBy(x => x.Ordering).Select(x => x.Id)).ConfigureAwait(false);
            details.Append(samplePointNames);
            details.Append(" - ");
            // The title reads "sample points - X axis name, Y axis name by <sub type>", with "by"
            // and the sub type translated.
            details.Append(await GenerateAxisNameAsync(scatterSettings.Variables.FirstOrDefault(), scatterSettings.XDataSource, scatterSettings.XSampleType, settings).ConfigureAwait(false));
            details.Append(", ");
            details.Append(await GenerateAxisNameAsync(scatterSettings.Variables.LastOrDefault(), scatterSettings.YDataSource, scatterSettings.YSampleType, settings).ConfigureAwait(false));
            details.Append(" ");
            details.Append(_translationService.GetTranslation("by"));
            details.Append(" ");
            // A sub type other than these three appends nothing, leaving the title ending in "by
            // ".
            switch (scatterSettings.GraphSubType)
            {
                case GraphSubType.SamplePoint:
                    details.Append(_translationService.GetTranslation("SamplePoint"));
                    break;
                case GraphSubType.Source:
                    details.Append(_translationService.GetTranslation("DataSource"));
                    break;
                case GraphSubType.SampleType:
                    details.Append(_translationService.GetTranslation("SampleType"));
                    break;
            }
        }

        return new ChartTitle() { Title = details.ToString() };
    }

    /// <summary>
    /// Loads the settings for the db id and data widget.
    /// </summary>
    /// <param name="dashboardWidget">The data id.</param>
    /// <returns>The chart settings.</returns>
    public async Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget)
    {
        // A missing DatabaseId or DataWidgetId becomes 0, and when no data widget is found the
        // method returns null.
        var databaseId = dashboardWidget.DatabaseId.GetValueOrDefault();
        var data = await _getDataWidgetFactory(databaseId).GetAsync(dashboardWidget.DataWidgetId.GetValueOrDefault()).ConfigureAwait(false);
        ScatterChartSettings result = null;
        if (data != null)
        {
            var chartSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings);

            // Match flags missing from the JSON become false through GetValueOrDefault. Axis
            // bounds, titles, invert and log options are copied as given, and the bounds later
            // decide whether GenerateChartDataAsync sets axis ranges.
            result = new ScatterChartSettings
            {
                Id = dashboardWidget.Id,
                DatabaseId = databaseId,
                GraphSubType = chartSettings.SubType,
                GraphType = chartSettings.ChartType,
                SelectionId = data.SelectionID,
                StartDate = data.Start,
                EndDate = data.End,
                MatchTime = chartSettings.MatchTime.GetValueOrDefault(),
                MatchSamplePoint = chartSettings.MatchSamplePoint.GetValueOrDefault(),
                MatchDataSource = chartSettings.MatchDataSource.GetValueOrDefault(),
                MatchSampleType = chartSettings.MatchSampleType.GetValueOrDefault(),
                MatchSampleRef = chartSettings.MatchSampleRef.GetValueOrDefault(),
                MatchLabRef = chartSettings.MatchLabRef.GetValueOrDefault(),
                MatchCoordinates = chartSettings.MatchCoordinates.GetValueOrDefault(),
                XDataSource = chartSettings.XDataSource,
                XSampleType = chartSettings.XSampleType,
                YDataSource = chartSettings.YDataSource,
                YSampleType = chartSettings.YSampleType,
                XAxisMax = chartSettings.XAxisMax,
                XAxisMin = chartSettings.XAxisMin,
                YAxisMax = chartSettings.YAxisMax,
                YAxisMin = chartSettings.YAxisMin,
                XAxisTitle = chartSettings.XAxisTitle,
                YAxisTitle = chartSettings.YAxisTitle,
                XAxisInvert = chartSettings.XAxisInvert,
                YAxisInvert = chartSettings.YAxisInvert,
                XAxisLog = chartSettings.XAxisLog,
                YAxisLog = chartSettings.YAxisLog,
            };

            // Populate using Linq.
            result.SamplePoints.AddRange(data.SamplePoints.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
            // Variables keep their stored order because the first becomes the X axis and the last
            // the Y axis, so "3,7" gives [3, 7]. An empty entry or a non-integer makes int.Parse
            // throw FormatException.
            result.Variables.AddRange(data.Variables.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
        }

        return result;
    }

    /// <summary>
    /// gets data for drill down not used on this graph
    /// </summary>
    /// <param name="drillDownDetails">drill down on this point</param>
    /// <param name="originalSettings">Settings for the original chart</param>
    /// <returns>details for drill down chart</returns>
    public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Returns the name for one series id, looked up by sub type. Any other sub type gives an empty
    /// name without a lookup.
    /// </summary>
    private Task<string> GetSeriesNameAsync(int databaseId, GraphSubType subType, int id)
    {
        switch (subType)
        {
            case GraphSubType.SamplePoint:
                return _chartTitleHelper.SamplePointNamesAsync(databaseId, new int[] { id });
            case GraphSubType.Source:
                return _chartTitleHelper.DataSourceNamesAsync(databaseId, new int[] { id });
            case GraphSubType.SampleType:
                return _chartTitleHelper.SampleTypeNamesAsync(databaseId, new int[] { id });
        }

        return Task.FromResult(string.Empty);
    }

    /// <summary>
    /// Joins the variable name with the optional data source and sample type names, each prefixed
    /// by " - ". A variable with both set reads "variable - source - type", and one with neither is
    /// just the variable name.
    /// </summary>
    private async Task<string> GenerateAxisNameAsync(int variableId, int? dataSourceId, int? sampleTypeId, ChartSettings settings)
    {
        var name = await _chartTitleHelper.VariableNamesAsync(settings.DatabaseId, new[] { variableId }, true).ConfigureAwait(false);

        if (dataSourceId.HasValue)
        {
            name += " - " + await _chartTitleHelper.DataSourceNamesAsync(settings.DatabaseId, new[] { dataSourceId.Value }).ConfigureAwait(false);
        }

        if (sampleTypeId.HasValue)
        {
            name += " - " + await _chartTitleHelper.SampleTypeNamesAsync(settings.DatabaseId, new[] { sampleTypeId.Value }).ConfigureAwait(false);
        }

        return name;
    }
}
