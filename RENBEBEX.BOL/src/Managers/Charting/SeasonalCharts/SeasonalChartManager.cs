/*
 * Builds seasonal chart data, titles and widget settings. Values are summarised into a fixed set
 * of period bins: hours of a day, weekdays, days of a month, weeks or months.
 * GenerateChartDataAsync fetches points for the settings' database and fills the culture-formatted
 * bin labels for the chosen period. It then makes one series per point name, with points kept in
 * Order sequence. GenerateChartTitleAsync joins the period, the summary, the sample point names
 * and the variable names. LoadSettingsAsync rebuilds SeasonalChartSettings from a stored data
 * widget plus its JSON settings.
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
using RENBEBEX.BOL.Interfaces.Managers.Charting.SeasonalCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using Axis = RENBEBEX.BOL.Domain.Charting.Axis;

namespace RENBEBEX.BOL.Managers.Charting.SeasonalCharts;

public class SeasonalChartManager(
    Func<int, IDataWidgetRepository> getDataWidgetFactory,
    Func<int, IChartingDataRepository> chartingDataRepositoryFactory,
    IChartTitleHelper chartTitleHelper,
    ITranslationService translationService,
    IChartColourManager chartColourManager,
    Func<int, ISamplePointRepository> samplePointRepositoryFunc,
    Func<int, IVariableRepository> variableRepositoryFunc) : ISeasonalChartManager
{
    /// <summary>
    /// Returns null when the settings are not SeasonalChartSettings.
    /// </summary>
    public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
    {
        var seasonalSettings = settings as SeasonalChartSettings;
        SeasonalChartData? result = null;
        if (seasonalSettings != null)
        {
            var data = (await chartingDataRepositoryFactory.Invoke(seasonalSettings.DatabaseId)
                .GetSeasonalDataAsync(seasonalSettings).ConfigureAwait(false)).ToList();
            result = new SeasonalChartData();
            result.GraphSubType = seasonalSettings.GraphSubType;
            // The bin labels depend only on the period, not on the data, so they are filled even
            // when the repository returns no points.
            GenerateBins(result, seasonalSettings);
            if (seasonalSettings.YAxisMax.HasValue && seasonalSettings.YAxisMin.HasValue)
            {
                result.YAxis = new Axis
                {
                    Max = seasonalSettings.YAxisMax.Value,
                    Min = seasonalSettings.YAxisMin.Value
                };
            }

            // Sorting by Order before grouping keeps each series' points in Order sequence,
            // because GroupBy keeps the source order inside each group. There is one series per
            // distinct Name.
            foreach (var grouping in data.OrderBy(x => x.Order).GroupBy(x => x.Name))
            {
                var series = new SeasonalSeries();
                series.Name = grouping.Key;
                series.Colour = chartColourManager.GetNextColour(seasonalSettings);

                // Each point is copied unchanged as an X/Y pair. Unlike cross-section series,
                // there are no gaps for missing bins; any series can have a different number of
                // values.
                foreach (var value in grouping)
                {
                    var seasonalValue =
                        new SeasonalValue
                        {
                            X = value.XValue, Y = value.YValue
                        };
                    series.Values.Add(seasonalValue);
                }

                result.Data.Add(series);
            }
        }

        return result;
    }

    /// <summary>
    /// Gives an empty title when the settings are not seasonal. Otherwise the title reads
    /// "&lt;period&gt;, &lt;summary&gt; - &lt;sample points&gt; - &lt;variables&gt;".
    /// </summary>
    public async Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
    {
        var details = new StringBuilder();
        var seasonalSettings = settings as SeasonalChartSettings;
        if (seasonalSettings != null)
        {
            switch (seasonalSettings.Period)
            {
                case SeasonalPeriod.Day:
                    details.Append(translationService.GetTranslation("SeasonalDay"));
                    break;
                case SeasonalPeriod.Month:
                    details.Append(translationService.GetTranslation("SeasonalMonth"));
                    break;
                case SeasonalPeriod.Weekday:
                    details.Append(translationService.GetTranslation("SeasonalWeekday"));
                    break;
                case SeasonalPeriod.Weekly:
                    details.Append(translationService.GetTranslation("SeasonalWeekly"));
                    break;
                case SeasonalPeriod.Year:
                    details.Append(translationService.GetTranslation("SeasonalYear"));
                    break;
                // Any period not listed is titled as Day, which matches GenerateBins, where it
                // also gets hourly bins.
                default:
                    details.Append(translationService.GetTranslation("SeasonalDay"));
                    break;
            }

            details.Append(", ");
            details.Append(chartTitleHelper.GetSummaryTypeText(seasonalSettings.SummaryFunction));
            details.Append(" - ");
            // Only sample points that are both in the selection and in the settings are named, in
            // the selection's Ordering.
            var seasonalSamplePointIds = (await samplePointRepositoryFunc.Invoke(settings.DatabaseId)
                    .GetForSelectionAsync(settings.SelectionId)
                    .ConfigureAwait(false))
                .Where(x => seasonalSettings.SamplePoints.Contains(x.Id))
                .OrderBy(x => x.Ordering)
                .Select(x => x.Id);
            string samplePointNames =
                await chartTitleHelper.SamplePointNamesAsync(seasonalSettings.DatabaseId, seasonalSamplePointIds)
                    .ConfigureAwait(false);
            details.Append(samplePointNames);
            details.Append(" - ");

            // Variables are filtered and ordered the same way as the sample points above.
            var seasonalSVIds = (await variableRepositoryFunc.Invoke(settings.DatabaseId)
                    .GetForSelectionAsync(settings.SelectionId).ConfigureAwait(false))
                .Where(x => seasonalSettings.Variables.Contains(x.Id)).OrderBy(x => x.Ordering).Select(x => x.Id);
            var variableNames = await chartTitleHelper
                .VariableNamesAsync(seasonalSettings.DatabaseId, seasonalSVIds, true)
                .ConfigureAwait(false);
            details.Append(variableNames);
        }

        return new ChartTitle
        {
            Title = details.ToString()
        };
    }

    // Drill-down is not offered for this chart type, as for line charts.
    public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns null when no data widget is found or the JSON settings deserialize to null. A
    /// missing DatabaseId or DataWidgetId falls back to 0.
    /// </summary>
    public async Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget)
    {
        var dataWidgetManager = getDataWidgetFactory.Invoke(dashboardWidget.DatabaseId ?? default);
        var graphWidgetData =
            await dataWidgetManager.GetAsync(dashboardWidget.DataWidgetId ?? default).ConfigureAwait(false);

        SeasonalChartSettings? result = null;

        if (graphWidgetData != null)
        {
            var widgetSettings =
                JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings ?? string.Empty);

            if (widgetSettings != null)
            {
                // Period and SplitBy are read through Value, so both must be present in the stored
                // JSON. A missing AggregateCycles falls back to its default.
                result = new SeasonalChartSettings
                {
                    AggregateCycles = widgetSettings.AggregateCycles ?? default,
                    Period =
                        (SeasonalPeriod)widgetSettings.Period.Value,
                    EndDate = graphWidgetData.End,
                    SelectionId = graphWidgetData.SelectionID,
                    StartDate = graphWidgetData.Start,
                    SummaryFunction = widgetSettings.Summary,
                    GraphSubType = widgetSettings.SubType,
                    YAxisMin = widgetSettings.YAxisMin,
                    YAxisMax = widgetSettings.YAxisMax,
                    XAxisTitle = widgetSettings.XAxisTitle,
                    YAxisTitle = widgetSettings.YAxisTitle,
                    YAxisInvert = widgetSettings.YAxisInvert,
                    YAxisLog = widgetSettings.YAxisLog,
                    DatabaseId = dashboardWidget.DatabaseId.GetValueOrDefault(),
                    GraphType = widgetSettings.ChartType,
                    Id = dashboardWidget.Id,
                    SplitBy = (GraphSplitBy)widgetSettings.SplitBy.Value,
                    MarkerType = widgetSettings.MarkerType
                };

                if (widgetSettings.Annotations.Any())
                {
                    result.Annotations.AddRange(widgetSettings.Annotations);
                }

                // Entries are comma-separated and parsed with the invariant culture, so "4,9"
                // gives 4 and 9. An entry that is not an integer makes int.Parse throw.
                if (!string.IsNullOrEmpty(graphWidgetData.SamplePoints))
                {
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
    /// Fills result.Bins with one label per slot of the period. Day and any unlisted period give 24
    /// labels, Weekday 7, Month 31, Weekly 52 and Year 12. Labels are formatted with the current
    /// culture.
    /// </summary>
    private void GenerateBins(SeasonalChartData result, SeasonalChartSettings settings)
    {
        switch (settings.Period)
        {
            case SeasonalPeriod.Day:
            default:
            {
                for (int i = 0; i < 24; i++)
                {
                    // The fixed date only supplies the hour, so the labels run "00:00" to "23:00".
                    result.Bins.Add(new DateTime(2000, 12, 1, i, 0, 0).ToString("HH:mm",
                        CultureInfo.CurrentCulture));
                }

                break;
            }

            case SeasonalPeriod.Weekday:
            {
                for (int i = 0; i < 7; i++)
                {
                    // The week starts at the culture's first day and wraps with modulo 7. With
                    // Monday (1) as first day, i = 0 gives Monday and i = 6 gives 7 % 7 = 0,
                    // Sunday.
                    int dayOfWeek = (int) CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                    dayOfWeek += i;
                    result.Bins.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)(dayOfWeek % 7)));
                }

                break;
            }

            case SeasonalPeriod.Month:
            {
                for (int i = 1; i < 32; i++)
                {
                    // December 2000 has 31 days, so every day from 1 to 31 is a valid date. The
                    // labels run "01" to "31".
                    result.Bins.Add(new DateTime(2000, 12, i, 0, 0, 0).ToString("dd", CultureInfo.CurrentCulture));
                }

                break;
            }

            case SeasonalPeriod.Weekly:
            {
                for (int i = 1; i < 53; i++)
                {
                    // Labels run from "Week 1" to "Week 52", with the word "Week" translated.
                    result.Bins.Add(translationService.GetTranslation("Week") + " " + i.ToString(CultureInfo.CurrentCulture));
                }

                break;
            }

            case SeasonalPeriod.Year:
            {
                for (int i = 1; i < 13; i++)
                {
                    // Each month's abbreviated name in the current culture, for example "Jan" to
                    // "Dec" in English.
                    result.Bins.Add(new DateTime(2000, i, 1, 0, 0, 0).ToString("MMM", CultureInfo.CurrentCulture));
                }

                break;
            }
        }
    }
}
