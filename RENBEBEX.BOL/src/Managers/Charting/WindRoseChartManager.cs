/*
 * Builds wind rose chart settings from a dashboard widget and turns them into chart data and a
 * chart title. LoadSettingsAsync merges three sources into one WindRoseChartSettings: the widget's
 * JSON settings, its data widget record and its wind rose details record. Each is read from a
 * repository chosen by the widget's database id. GenerateChartDataAsync queries data points with
 * those settings and packs them into speed-band labels and bracketed data strings.
 * GenerateChartTitleAsync joins site, sample point and wind speed variable names with the
 * selection's date range. DrillDownAsync always throws.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using Newtonsoft.Json;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using WindRoseChartSettings = RENBEBEX.BOL.Domain.Charting.WindRoseChartSettings;

namespace RENBEBEX.BOL.Managers.Charting
{
    public class WindRoseChartManager : IWindRoseChartManager, IChartManager
    {

        #region Fields
        /// <summary>
        /// Each factory returns a repository for the database id it is given. This lets one manager
        /// serve widgets from different databases.
        /// </summary>
        private readonly System.Func<int, IDataWidgetWindRoseRepository> _dataWidgetWindRoseRepositoryFactory;
        private readonly System.Func<int, IDataWidgetRepository> _getDataWidgetFactory;
        private readonly System.Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;
        private readonly IChartTitleHelper _chartTitleHelper;
        private readonly ITranslationService _translationService;
        private readonly ISelectionDateRangeManager _selectionDateRangeManager;
        #endregion

        #region Constructor(s)
        public WindRoseChartManager(
            System.Func<int, IDataWidgetWindRoseRepository> dataWidgetWindRoseRepositoryFactory,
            System.Func<int, IDataWidgetRepository> getDataWidgetFactory,
            System.Func<int, IChartingDataRepository> chartingDataRepositoryFactory,
            ISelectionDateRangeManager selectionDateRangeManager,
            IChartTitleHelper chartTitleHelper,
            ITranslationService translationService
        )
        {
            _dataWidgetWindRoseRepositoryFactory = dataWidgetWindRoseRepositoryFactory;
            _getDataWidgetFactory = getDataWidgetFactory;
            _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
            _selectionDateRangeManager = selectionDateRangeManager;
            _chartTitleHelper = chartTitleHelper;
            _translationService = translationService;
        }
        #endregion

        #region IWindRoseChartManager and wind rose widget members
        public async Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings)
        {
            // Settings of any other chart kind leave the result null, so the caller gets no data
            // rather than an exception.
            var roseSettings = settings as WindRoseChartSettings;
            WindRoseChartData result = null;
            if (roseSettings != null)
            {
                var repo = _chartingDataRepositoryFactory(roseSettings.DatabaseId);
                // The query is materialised once, and the loop below then makes a single pass over
                // it.
                var dataPoints = (await repo.GetWindRoseDataAsync(roseSettings).ConfigureAwait(false)).ToList();
                result = new WindRoseChartData();
                result.GraphSubType = roseSettings.GraphSubType;

                // Build the series detail so the graph can build its own popup.
                foreach (var dataPoint in dataPoints)
                {
                    // DecimalPlaces is a running maximum. A point is formatted with the largest
                    // precision seen so far, including its own. Earlier points may therefore use
                    // fewer decimals than later ones.
                    if (dataPoint.DecimalPlaces > result.DecimalPlaces)
                    {
                        result.DecimalPlaces = dataPoint.DecimalPlaces;
                    }

                    // Points with no Data add neither a series detail nor a data entry. This keeps
                    // SeriesDetails and Data index-aligned.
                    if (!string.IsNullOrEmpty(dataPoint.Data))
                    {
                        // For example, 2 decimal places gives "< {0:0.##}". A MaxSpeed of 3.5 then
                        // renders as "< 3.5" in the current culture, because # drops trailing
                        // zeros.
                        var format = "< {0:0." + new string('#', result.DecimalPlaces) + "}";
                        result.SeriesDetails.Add(new ClientData.Dashboards.GraphWidget.SeriesDetail()
                        {
                            label = string.Format(CultureInfo.CurrentCulture, format, dataPoint.MaxSpeed),
                            MinValue = dataPoint.MinSpeed,
                            MaxValue = dataPoint.MaxSpeed
                        });


                        // The last character of Data is dropped and the rest is wrapped in square
                        // brackets. A Data string of length n contributes its first n-1
                        // characters.
                        result.Data.Add(
                            string.Format(
                                CultureInfo.InvariantCulture,
                                "[{0}]",
                                dataPoint.Data.Substring(0, dataPoint.Data.Length - 1)
                            )
                        );
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Only the title text is produced. The chart data argument is not used.
        /// </summary>
        public async Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
        {
            StringBuilder details = new StringBuilder();
            WindRoseChartSettings windRoseSettings = settings as WindRoseChartSettings;
            // For non-wind-rose settings the title is an empty string.
            if (windRoseSettings != null)
            {
                // Each title helper is given a single-element array, because a wind rose covers
                // exactly one site, sample point and wind speed variable.
                details.Append(await _chartTitleHelper.SiteNamesAsync(windRoseSettings.DatabaseId, new[] { windRoseSettings.SiteId }).ConfigureAwait(false));
                details.Append(" - ");
                details.Append(await _chartTitleHelper.SamplePointNamesAsync(windRoseSettings.DatabaseId, new[] { windRoseSettings.SamplePointId }).ConfigureAwait(false));
                details.Append(" - ");
                details.Append(await _chartTitleHelper.VariableNamesAsync(windRoseSettings.DatabaseId,
                    new[] { windRoseSettings.WindSpeedVariableId }, true).ConfigureAwait(false));
                var dateRange = _selectionDateRangeManager.Generate(windRoseSettings.SelectionId, windRoseSettings.DatabaseId);
                // Appends a space, the translated word for "For", another space and the
                // selection's date range, after the variable names.
                details.AppendFormat(CultureInfo.CurrentCulture, " {0} {1}", _translationService.GetTranslation("For"), dateRange);
            }

            return new ChartTitle { Title = details.ToString() };
        }

        public async Task<ChartSettings> LoadSettingsAsync(Domain.Dashboards.DashboardWidget dashboardWidget)
        {
            // A widget without a database id falls back to 0. That value is then used to pick
            // every repository.
            var databaseId = dashboardWidget.DatabaseId.GetValueOrDefault();
            var dataWidget = await _getDataWidgetFactory(databaseId).GetAsync(dashboardWidget.DataWidgetId.GetValueOrDefault()).ConfigureAwait(false);
            WindRoseChartSettings roseSettings = null;
            // If no data widget is found, null is returned. GraphWidgetGenerator then skips chart
            // generation.
            if (dataWidget != null)
            {
                // The widget's JSON is read again here to copy the chart type and subtype into the
                // settings.
                var graphSettings =
                    JsonConvert.DeserializeObject<ClientData.Dashboards.GraphWidget.GraphWidgetSettings>(dashboardWidget.Settings);
                roseSettings = new WindRoseChartSettings()
                {
                    Id = dashboardWidget.Id,
                    DatabaseId = databaseId,
                    GraphSubType = graphSettings.SubType,
                    GraphType = graphSettings.ChartType,
                    SelectionId = dataWidget.SelectionID,
                    SiteId = int.Parse(dataWidget.Sites, CultureInfo.InvariantCulture)
                };
                // Speed range, segment count, sample point and both wind variables come from the
                // separate wind rose details record, which is keyed by the data widget id.
                var dataWidgetWindRoseRepository = _dataWidgetWindRoseRepositoryFactory(databaseId);
                var roseDetails = await dataWidgetWindRoseRepository.GetAsync(dataWidget.Id).ConfigureAwait(false);
                roseSettings.MaxSpeed = roseDetails.MaxSpeed;
                roseSettings.MinSpeed = roseDetails.MinSpeed;
                roseSettings.NumberOfSegments = roseDetails.NumberOfSegments;
                roseSettings.SamplePointId = roseDetails.SamplePointId;
                roseSettings.WindDirectionVariableId = roseDetails.WindDirectionVariableId;
                roseSettings.WindSpeedVariableId = roseDetails.WindSpeedVariableId;
            }
            return roseSettings;
        }

        public Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails,
            ChartSettings originalSettings)
        {
            // Wind rose charts have no drill-down. Any GraphWidgetGenerator drill-down path for
            // this chart type faults with NotSupportedException.
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
