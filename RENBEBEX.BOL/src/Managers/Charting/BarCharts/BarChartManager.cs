/*
 * Builds bar-chart titles for summary charts; the rest of the bar-chart behaviour comes from the
 * summary base class, which receives the summary data manager, widget repository factory and
 * colour manager. The title is assembled from the summary function text, a description of what is
 * plotted, and the selection's date range. Repository and translation lookups are resolved per
 * database id through the injected factories. A settings object that is not a summary settings
 * object produces a null title.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.BarCharts;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;
using System.Text;

namespace RENBEBEX.BOL.Managers.Charting.BarCharts
{
    /// <summary>
    /// Adds only a title generator on top of the summary base chart manager; chart data comes from
    /// the base class.
    /// </summary>
    public class BarChartManager : BaseSummaryChartManager, IBarChartManager, IChartManager
    {
        private readonly IChartTitleHelper _chartTitleHelper;

        private readonly ISelectionDateRangeManager _selectionDateRangeManager;

        private readonly ITranslationService _translationService;

        /// <summary>
        /// Factory keyed by database id, so every lookup uses the repository for the database named
        /// in the settings.
        /// </summary>
        private readonly Func<int, ISamplePointRepository> _samplePointRepositoryFunc;

        private readonly Func<int, IVariableRepository> _variableRepositoryFunc;

        public BarChartManager(ISummaryDataManager summaryDataManager,
                               IChartTitleHelper chartTitleHelper,
                               ISelectionDateRangeManager selectionDateRangeManager,
                               ITranslationService translationService,
                               Func<int, IDataWidgetRepository> getDataWidgetFactory,
                               IChartColourManager chartColourManager,
                               Func<int, ISamplePointRepository> samplePointRepositoryFunc,
                               Func<int, IVariableRepository> variableRepositoryFunc)
            : base(summaryDataManager, getDataWidgetFactory, chartColourManager)
        {
            _chartTitleHelper = chartTitleHelper;
            _selectionDateRangeManager = selectionDateRangeManager;
            _translationService = translationService;
            _samplePointRepositoryFunc = samplePointRepositoryFunc;
            _variableRepositoryFunc = variableRepositoryFunc;
        }

        /// <summary>
        /// Produces text shaped like "&lt;summary&gt; - &lt;what&gt; (&lt;date range&gt;)", where
        /// &lt;what&gt; depends on the graph sub-type; returns null when settings is not a
        /// SummaryChartSettings.
        /// </summary>
        public async override Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data)
        {
            // The "as" cast yields null for other settings types, which skips all the building
            // below and returns the null title.
            SummaryChartSettings summarySettings = settings as SummaryChartSettings;

            ChartTitle chartTitle = null;

            if (summarySettings != null)
            {
                StringBuilder details = new StringBuilder();
                details.Append(_chartTitleHelper.GetSummaryTypeText(summarySettings.SummaryFunction));
                details.Append(" - ");

                // Standard sub-type reads "<Series> by <Category>", both passed through the
                // translation service, e.g. a series key and a category key become "<series> by
                // <category>".
                if (summarySettings.GraphSubType == GraphSubType.Standard)
                {
                    details.Append(_translationService.GetTranslation(summarySettings.Series));
                    details.Append(" ");
                    details.Append(_translationService.GetTranslation("by"));
                    details.Append(" ");
                    details.Append(_translationService.GetTranslation(summarySettings.Category));
                }
                else
                {
                    IEnumerable<int> items;

                    // The SamplePoint sub-type lists variable names here, and the other
                    // non-standard sub-types list sample point names.
                    if (summarySettings.GraphSubType == GraphSubType.SamplePoint)
                    {
                        // Keeps only the variables chosen in the settings that belong to the
                        // selection, ordered by their Ordering value, so the names follow the
                        // selection's order rather than the order of the chosen ids.
                        items = (await _variableRepositoryFunc(summarySettings.DatabaseId).GetForSelectionAsync(summarySettings.SelectionId).ConfigureAwait(false))
                                    .Where(x => summarySettings.Variables.Contains(x.Id)).OrderBy(x => x.Ordering)
                                    .Select(x => x.Id);

                        details.Append(await _chartTitleHelper.VariableNamesAsync(summarySettings.DatabaseId, items, true).ConfigureAwait(false));
                    }
                    else
                    {
                        items = (await _samplePointRepositoryFunc(summarySettings.DatabaseId).GetForSelectionAsync(summarySettings.SelectionId).ConfigureAwait(false))
                                    .Where(x => summarySettings.SamplePoints.Contains(x.Id)).OrderBy(x => x.Ordering)
                                    .Select(x => x.Id);

                        details.Append(await _chartTitleHelper.SamplePointNamesAsync(summarySettings.DatabaseId, items).ConfigureAwait(false));
                    }

                    // Both non-standard branches end with " per <Series>", giving e.g. "<summary>
                    // - <names> per <series>".
                    details.Append(" ");
                    details.Append(_translationService.GetTranslation("per"));
                    details.Append(" ");
                    details.Append(_translationService.GetTranslation(summarySettings.Series));
                }

                // The date range for the selection is appended last in brackets; invariant culture
                // keeps the surrounding format independent of the user's locale.
                string dateRange = _selectionDateRangeManager.Generate(summarySettings.SelectionId, summarySettings.DatabaseId);

                details.AppendFormat(CultureInfo.InvariantCulture, " ({0})", dateRange);

                chartTitle = new ChartTitle
                {
                    Title = details.ToString()
                };
            }

            return chartTitle;
        }
    }
}
