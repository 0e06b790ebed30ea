/*
 * Builds cross-section chart data, titles and widget settings, and serves paged rows for the
 * matching list view. GenerateChartDataAsync fetches the points from the charting repository for
 * the settings' database. It takes the distinct Y categories in Order sequence and gives each
 * point name a series whose values line up with those categories. LoadSettingsAsync rebuilds
 * CrossSectionChartSettings from a stored data widget and the dashboard widget's JSON settings.
 * Those settings are what the generate and title methods and CrossSectionListManager read. Each
 * repository comes from a factory keyed by database id, so one manager instance serves any
 * database.
 */
using System.Globalization;
using System.Text;
using Newtonsoft.Json;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.CrossSectionCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Axis = RENBEBEX.BOL.Domain.Charting.Axis;

namespace RENBEBEX.BOL.Managers.Charting.CrossSectionCharts;

public class CrossSectionChartManager(
    Func<int, IChartingDataRepository> chartingDataRepositoryFactory,
    IChartTitleHelper chartTitleHelper,
    ITranslationService translationService,
    IChartColourManager chartColourManager,
    Func<int, IDataWidgetRepository> getDataWidgetFactory,
    Func<int, IVariableRepository> variableRepositoryFunc) : ICrossSectionChartManager
{
    /// <summary>
    /// Returns null when the settings are not CrossSectionChartSettings, so callers must allow for
    /// a null result.
    /// </summary>
    public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
    {
        var crossSectionSettings = settings as CrossSectionChartSettings;
        CrossSectionChartData? result = null;

        if (crossSectionSettings != null)
        {
            // The repository result is turned into a list once because it is enumerated twice:
            // once for the Y categories and once for grouping into series.
            var data = (await chartingDataRepositoryFactory.Invoke(crossSectionSettings.DatabaseId)
                .GetCrossSectionDataAsync(crossSectionSettings).ConfigureAwait(false)).ToList();
            result = new CrossSectionChartData();
            result.GraphSubType = crossSectionSettings.GraphSubType;
            // This must run before the series loop, which walks result.YValues to position every
            // series value.
            GenerateYValues(result, data);
            // An X axis range is assigned only when both bounds are set; a lone minimum or maximum
            // leaves XAxis unassigned.
            if (crossSectionSettings.XAxisMax.HasValue && crossSectionSettings.XAxisMin.HasValue)
            {
                result.XAxis = new Axis
                {
                    Max = crossSectionSettings.XAxisMax.Value,
                    Min = crossSectionSettings.XAxisMin.Value
                };
            }

            if (crossSectionSettings.YAxisMax.HasValue && crossSectionSettings.YAxisMin.HasValue)
            {
                result.YAxis = new Axis
                {
                    Max = crossSectionSettings.YAxisMax.Value,
                    Min = crossSectionSettings.YAxisMin.Value
                };
            }

            // Each distinct point Name becomes one series.
            var groupedData = data.GroupBy(x => x.Name);

            foreach (var grouping in groupedData)
            {
                var series = new CrossSectionSeries();
                series.Name = grouping.Key;
                // One colour is requested per series from the colour manager, in the order the
                // names are grouped.
                series.Colour = chartColourManager.GetNextColour(crossSectionSettings);

                // Values are indexed by category, so every series has exactly one entry per Y
                // value. With categories [A, B, C] and a series holding points only for A and C,
                // the values are [xA, null, xC].
                foreach (string yValue in result.YValues)
                {
                    // If a series has several points for one category, only the first one's XValue
                    // is used.
                    double? value = grouping.FirstOrDefault(x => x.YValue == yValue)?.XValue;
                    series.Values.Add(value);
                }

                result.Data.Add(series);
            }
        }

        return result;
    }

    /// <summary>
    /// The title reads "&lt;series range&gt; &lt;summary&gt; &lt;sub type&gt; CrossSection For
    /// &lt;variables&gt;", with enum names and fixed words passed through the translation service.
    /// </summary>
    public async Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
    {
        var setting = settings as CrossSectionChartSettings;
        var title = new StringBuilder();
        title.Append(translationService.GetTranslation(setting.SeriesRange.ToString()));
        title.Append(' ');
        title.Append(chartTitleHelper.GetSummaryTypeText(setting.SummaryFunction));
        title.Append(' ');
        title.Append(translationService.GetTranslation(setting.GraphSubType.ToString()));
        title.Append(' ');
        title.Append(translationService.GetTranslation("CrossSection"));
        title.Append(' ');
        title.Append(translationService.GetTranslation("For"));
        title.Append(' ');

        // The selection's variables are limited to those in the settings and sorted by their
        // Ordering, so the names follow the selection's order, not the order stored in the
        // settings.
        var crossSectionSVIds = (await variableRepositoryFunc.Invoke(settings.DatabaseId)
                .GetForSelectionAsync(settings.SelectionId)
                .ConfigureAwait(false))
            .Where(x => setting.Variables.Contains(x.Id))
            .OrderBy(x => x.Ordering)
            .Select(x => x.Id);
        var variableNames = await chartTitleHelper
            .VariableNamesAsync(setting.DatabaseId, crossSectionSVIds, true)
            .ConfigureAwait(false);
        title.Append(variableNames);

        return new ChartTitle
        {
            Title = title.ToString()
        };
    }

    // Drill-down is not offered for this chart type, as for line charts.
    public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns null when no data widget is found or its JSON settings deserialize to null.
    /// </summary>
    public async Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget)
    {
        // A missing DatabaseId or DataWidgetId falls back to 0.
        var dataWidgetManager = getDataWidgetFactory.Invoke(dashboardWidget.DatabaseId ?? default);
        var graphWidgetData =
            await dataWidgetManager.GetAsync(dashboardWidget.DataWidgetId ?? default).ConfigureAwait(false);

        CrossSectionChartSettings result = null;

        if (graphWidgetData != null)
        {
            // A null Settings string becomes an empty string, which Json.NET turns into null, so
            // no settings object is built.
            var widgetSettings =
                JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings ?? string.Empty);

            if (widgetSettings != null)
            {
                // Dates, selection, sample points and variables come from the data widget row.
                // Axis, display and summary options come from the JSON. A missing SeriesRange is
                // cast from 0.
                result = new CrossSectionChartSettings
                {
                    EndDate = graphWidgetData.End,
                    SelectionId = graphWidgetData.SelectionID,
                    StartDate = graphWidgetData.Start,
                    SummaryFunction = widgetSettings.Summary,
                    GraphSubType = widgetSettings.SubType,
                    YAxisMin = widgetSettings.YAxisMin,
                    YAxisMax = widgetSettings.YAxisMax,
                    DatabaseId = dashboardWidget.DatabaseId.GetValueOrDefault(),
                    GraphType = widgetSettings.ChartType,
                    Id = dashboardWidget.Id,
                    SeriesRange = (CrossSectionSeriesRange)widgetSettings.SeriesRange.GetValueOrDefault(),
                    XAxisMin = widgetSettings.XAxisMin,
                    XAxisMax = widgetSettings.XAxisMax,
                    XAxisInvert = widgetSettings.XAxisInvert,
                    XAxisLog = widgetSettings.XAxisLog,
                    YAxisInvert = widgetSettings.YAxisInvert,
                    XAxisTitle = widgetSettings.XAxisTitle,
                    YAxisTitle = widgetSettings.YAxisTitle,
                    MarkerType = widgetSettings.MarkerType
                };

                if (widgetSettings.Annotations.Any())
                {
                    result.Annotations.AddRange(widgetSettings.Annotations);
                }

                if (widgetSettings.YIds.Count > 0)
                {
                    result.YIds.AddRange(widgetSettings.YIds);
                }

                if (!string.IsNullOrEmpty(graphWidgetData.SamplePoints))
                {
                    // SamplePoints is held as a comma-separated list parsed with the invariant
                    // culture, so "3,7,12" gives 3, 7 and 12. An entry that is not an integer
                    // makes int.Parse throw.
                    var samplePoints = graphWidgetData.SamplePoints.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture));
                    result.SamplePoints.AddRange(samplePoints);
                }

                if (!string.IsNullOrEmpty(graphWidgetData.Variables))
                {
                    var variables = graphWidgetData.Variables.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture));
                    result.Variables.AddRange(variables);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// The categories are collected by ascending Order, keeping one entry per distinct YValue. This
    /// fixes the row order of the chart.
    /// </summary>
    private void GenerateYValues(CrossSectionChartData result, List<CrossSectionDataPoint> data)
    {
        var yValues = data.OrderBy(r => r.Order)
            .Select(r => r.YValue)
            .Distinct();
        result.YValues.AddRange(yValues);
    }
}

/// <summary>
/// Hands paged list requests for cross-section settings straight to the charting repository of the
/// settings' database.
/// </summary>
public class CrossSectionListManager(Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
    : ICrossSectionListManager
{
    public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings,
        int selectionId, int startRow, int maxRows)
    {
        var crossSectionSettings = settings as CrossSectionChartSettings;
        return chartingDataRepositoryFactory.Invoke(crossSectionSettings.DatabaseId).GetDataAsync(crossSectionSettings, selectionId, startRow, maxRows);
    }
}
