/*
 * Builds summary charts for dashboard widgets, leaving subclasses to supply only the title.
 * LoadSettingsAsync combines a stored data widget with the widget's JSON settings to produce
 * SummaryChartSettings. GenerateChartDataAsync fetches summary points for those settings and turns
 * each point into a labelled, coloured JSON series. DrillDownAsync takes a clicked series and
 * category and converts the summary settings into settings for an advanced line chart. The three
 * injected dependencies are set once in the constructor and only read after that.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using Newtonsoft.Json;
using Axis = RENBEBEX.BOL.Domain.Charting.Axis;

namespace RENBEBEX.BOL.Managers.Charting
{
    public abstract class BaseSummaryChartManager : IChartManager
    {
        private readonly ISummaryDataManager _summaryDataManager;
        /// <summary>
        /// Repository factory keyed by database id. LoadSettingsAsync passes the widget's
        /// DatabaseId, or 0 when that is unset.
        /// </summary>
        private readonly Func<int, IDataWidgetRepository> _getDataWidgetFactory;
        private readonly IChartColourManager _chartColourManager;
       
        protected BaseSummaryChartManager(
            ISummaryDataManager summaryDataManager,
            Func<int, IDataWidgetRepository> getDataWidgetFactory,
            IChartColourManager chartColourManager)
        {
            _summaryDataManager = summaryDataManager;
            _getDataWidgetFactory = getDataWidgetFactory;
            _chartColourManager = chartColourManager;
        }

        /// <summary>
        /// Returns null when settings is not a SummaryChartSettings, so callers must expect a null
        /// result.
        /// </summary>
        public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
        {
            var summarySettings = settings as SummaryChartSettings;
            SummaryChartData chartData = null;

            if (summarySettings != null)
            {
                IEnumerable<SummaryChartDataPoint> results = await _summaryDataManager.GetDataAsync(summarySettings).ConfigureAwait(false);
                chartData = new SummaryChartData
                {
                    GraphType = summarySettings.GraphType,
                    GraphSubType = summarySettings.GraphSubType,
                    SeriesType = summarySettings.Series,
                    StackBars = summarySettings.StackBars
                };

                // A Y axis range is set only when both bounds are present. A lone minimum or
                // maximum is ignored.
                if (summarySettings.YAxisMin.HasValue && summarySettings.YAxisMax.HasValue)
                {
                    chartData.YAxis =
                        new Axis
                        {
                            Min = summarySettings.YAxisMin.Value,
                            Max = summarySettings.YAxisMax.Value
                        };
                }


                foreach (SummaryChartDataPoint result in results)
                {
                    // A point with empty JSON adds no series, but its DecimalPlaces still counts
                    // in the check below.
                    if (!string.IsNullOrEmpty(result.JSONData))
                    {
                        var seriesDetails = new SeriesDetail
                        {
                            label = result.Name,
                        };

                        chartData.SeriesDetails.Add(seriesDetails);
                        // The last character is removed whatever it is, because it is treated as a
                        // trailing separator. For example, "1,2," becomes "[1,2]", while a
                        // one-character value becomes "[]".
                        result.JSONData =
                            String.Format(
                                CultureInfo.InvariantCulture,
                                "[{0}]",
                                result.JSONData.Substring(0, result.JSONData.Length - 1));

                        // The series is already in chartData.SeriesDetails and result.JSONData is
                        // already bracketed when the colour manager is called. Reordering these
                        // steps changes what that call receives.
                        seriesDetails.color =
                            _chartColourManager.GetColourForSummarySeries(chartData, result, summarySettings);


                        chartData.Data.Add(result.JSONData);
                    }

                    // This keeps the largest DecimalPlaces of all points. For example, points with
                    // 1, 3 and 2 give 3.
                    if (result.DecimalPlaces > chartData.DecimalPlaces)
                    {
                        chartData.DecimalPlaces = result.DecimalPlaces;
                    }
                }
            }

            return chartData;
        }

        public abstract Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data);

        /// <summary>
        /// Returns null when no data widget is found. A missing DatabaseId or DataWidgetId is
        /// looked up as 0.
        /// </summary>
        public async Task<ChartSettings> LoadSettingsAsync(Domain.Dashboards.DashboardWidget dashboardWidget)
        {
            int databaseId = dashboardWidget.DatabaseId ?? 0;
            var dataWidgetRepository = _getDataWidgetFactory(databaseId);
            var data = await dataWidgetRepository.GetAsync(dashboardWidget.DataWidgetId??0).ConfigureAwait(false);

            SummaryChartSettings settings = null;
            if (data != null)
            {
                // The widget's Settings string holds JSON. A null StackBars becomes false, while
                // the axis options are copied as they are, including nulls.
                var graphWidgetSettings = JsonConvert.DeserializeObject<GraphWidgetSettings>(dashboardWidget.Settings); // json format
                settings = new SummaryChartSettings
                {
                    Id = dashboardWidget.Id,
                    EndDate = data.End,
                    SelectionId = data.SelectionID,
                    StartDate = data.Start,
                    SummaryFunction = graphWidgetSettings.Summary,
                    GraphSubType = graphWidgetSettings.SubType,
                    DatabaseId = dashboardWidget.DatabaseId ?? 0,
                    GraphType = graphWidgetSettings.ChartType,
                    Series = graphWidgetSettings.Series,
                    Category = graphWidgetSettings.Category,
                    StackBars = graphWidgetSettings.StackBars ?? false,
                    YAxisMax = graphWidgetSettings.YAxisMax,
                    YAxisMin = graphWidgetSettings.YAxisMin,
                    YAxisInvert = graphWidgetSettings.YAxisInvert,
                    YAxisLog = graphWidgetSettings.YAxisLog,
                    XAxisTitle = graphWidgetSettings.XAxisTitle,
                    YAxisTitle = graphWidgetSettings.YAxisTitle
                };

                if (graphWidgetSettings.Annotations.Any())
                {
                    settings.Annotations.AddRange(graphWidgetSettings.Annotations);
                }

                // Each id list is stored as comma-separated integers parsed with the invariant
                // culture. For example, "3,7" adds 3 and 7. A blank string leaves the list empty,
                // and a non-numeric entry makes int.Parse throw.
                if (!string.IsNullOrEmpty(data.SamplePoints))
                {
                    settings.SamplePoints.AddRange(data.SamplePoints.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
                }

                if (!string.IsNullOrEmpty(data.Variables))
                {
                    settings.Variables.AddRange(data.Variables.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
                }

                if (!string.IsNullOrEmpty(data.Sources))
                {
                    settings.Sources.AddRange(data.Sources.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
                }

                if (!string.IsNullOrEmpty(data.Sites))
                {
                    settings.Sites.AddRange(data.Sites.Split(',').Select(x => int.Parse(x, CultureInfo.InvariantCulture)));
                }
            }

            return settings;
        }

        /// <summary>
        /// Both arguments are cast with "as" and then dereferenced, so they must be the summary
        /// types. The new Id is the original multiplied by 100, so 12 becomes 1200. Drill-down
        /// dates override the original ones only when they are set.
        /// </summary>
        public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings)
        {
            var settings = originalSettings as SummaryChartSettings;
            var details = drillDownDetails as SummaryDrillDownDetails;

            var lineSettings = new LineChartSettings
            {
                AxisNumber = 1,
                DatabaseId = settings.DatabaseId,
                EndDate = details.EndDate ?? settings.EndDate,
                GraphSubType = GraphSubType.Advanced,
                GraphType = GraphType.Line,
                Id = originalSettings.Id * 100,
                IncludeThresholdData = false,
                SelectionId = settings.SelectionId,
                StartDate = details.StartDate ?? settings.StartDate
            };

            // Each grouping name is compared with the summary's Series and Category strings to
            // decide which list is replaced by the clicked id.
            lineSettings.Variables.AddRange(CalculateNewObjectList(settings, details, "VARIABLE", settings.Variables));
            lineSettings.Sources.AddRange(CalculateNewObjectList(settings, details, "SOURCE", settings.Sources));
            lineSettings.Sites.AddRange(CalculateNewObjectList(settings, details, "SITE", settings.Sites));
            lineSettings.SamplePoints.AddRange(CalculateNewObjectList(settings, details, "SAMPLEPOINT", settings.SamplePoints));

            return Task.FromResult((ChartSettings)lineSettings);
        }

        /// <summary>
        /// Copies the current ids, then replaces them with the series id if the grouping is the
        /// Series, and then with the category id if it is the Category. When both match, the
        /// category id wins. For example, with Series "SITE" and Category "VARIABLE", Sites becomes
        /// [SeriesId], Variables becomes [CategoryId], and Sources and SamplePoints keep their
        /// original ids.
        /// </summary>
        private static List<int> CalculateNewObjectList(SummaryChartSettings settings, SummaryDrillDownDetails drillDownDetails, string grouping, ICollection<int> current)
        {
            var results = new List<int>(current);

            if (settings.Series == grouping)
            {
                results.Clear();
                results.Add(drillDownDetails.SeriesId);
            }

            if (settings.Category == grouping)
            {
                results.Clear();
                results.Add(drillDownDetails.CategoryId);
            }

            return results;
        }
    }
}
