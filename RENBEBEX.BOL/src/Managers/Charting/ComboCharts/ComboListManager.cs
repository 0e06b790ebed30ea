/*
 * Supplies tabular combo-chart data by turning the combo settings into line settings through the
 * combo chart manager and attaching the bar sample points and variables as secondary items. One
 * charting data repository call then covers both parts, either as a sorted page or as a row window
 * for a selection. The repository is picked by the settings' database id.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

namespace RENBEBEX.BOL.Managers.Charting.ComboCharts
{
    /// <summary>
    /// List view over combo charts that reuses the line-chart data path.
    /// </summary>
    public class ComboListManager : IComboListManager, IListManager
    {
        private readonly IComboChartManager _comboChartManager;

        private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;

        public ComboListManager(IComboChartManager comboChartManager,
                                Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
        {
            _comboChartManager = comboChartManager;
            _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
        }

        /// <summary>
        /// Paged list; settings must be a ComboChartSettings, since CreateLineSettings reads its
        /// fields.
        /// </summary>
        public Task<PagedResult<DataListItem>> GetDataAsync(ChartSettings settings,
                                                            int page,
                                                            int size,
                                                            string direction,
                                                            string sort)
        {
            ComboChartSettings comboSettings = settings as ComboChartSettings;

            LineChartSettings lineChartSettings = _comboChartManager.CreateLineSettings(comboSettings);
            // The bar sample points and variables are added as secondary items so the single
            // line-settings query also returns the bar part's data.
            lineChartSettings.SecondarySamplePoints.AddRange(comboSettings.BarSamplePoints);
            lineChartSettings.SecondaryVariables.AddRange(comboSettings.BarVariables);

            // The database id of the line settings is copied from the combo settings, so this is
            // the same database the combo chart uses.
            IChartingDataRepository repository = _chartingDataRepositoryFactory(lineChartSettings.DatabaseId);

            return repository.GetDataListPageAsync(lineChartSettings, page, size, sort, direction);
        }

        /// <summary>
        /// Returns raw rows starting at startRow, up to maxRows, for the given selection id, using
        /// the same merged line and bar settings as the paged overload.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows)
        {
            ComboChartSettings comboSettings = settings as ComboChartSettings;

            LineChartSettings lineChartSettings = _comboChartManager.CreateLineSettings(comboSettings);
            lineChartSettings.SecondarySamplePoints.AddRange(comboSettings.BarSamplePoints);
            lineChartSettings.SecondaryVariables.AddRange(comboSettings.BarVariables);

            IChartingDataRepository repository = _chartingDataRepositoryFactory(comboSettings.DatabaseId);

            return repository.GetDataAsync(lineChartSettings, selectionId, startRow, maxRows);
        }
    }
}
