/*
 * Serves one page of wind rose data rows for list display. It picks the charting repository for
 * the settings' database and passes the paging and sort arguments through to the repository's wind
 * rose page query.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

namespace RENBEBEX.BOL.Managers.Charting.WindRoseCharts
{
    public class WindRoseListManager : IWindRoseListManager, IListManager
    {
        private readonly System.Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;

        public WindRoseListManager(System.Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
        {
            _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
        }

        public Task<PagedResult<DataListItem>> GetDataAsync(ChartSettings settings, int page, int size, string direction, string sort)
        {
            // The settings are expected to be WindRoseChartSettings. Any other type yields null
            // and fails on the next line.
            var windRoseSettings = settings as WindRoseChartSettings;
            var repo = _chartingDataRepositoryFactory(windRoseSettings.DatabaseId);
            // The repository takes sort before direction, which is the reverse of this method's
            // own parameter order.
            return repo.GetWindRoseDataListPageAsync(windRoseSettings, page, size, sort, direction);
        }
    }
}
