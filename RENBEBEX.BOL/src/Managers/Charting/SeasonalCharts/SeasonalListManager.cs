/*
 * Passes paged list requests for seasonal settings to the charting repository of the settings'
 * database, given the selection, start row and maximum row count unchanged.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.SeasonalCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

namespace RENBEBEX.BOL.Managers.Charting.SeasonalCharts;

public class SeasonalListManager(Func<int, IChartingDataRepository> chartingDataRepositoryFactory) : ISeasonalListManager
{
    public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings,
        int selectionId, int startRow, int maxRows)
    {
        var seasonalSettings = settings as SeasonalChartSettings;
        return chartingDataRepositoryFactory.Invoke(seasonalSettings.DatabaseId).GetDataAsync(seasonalSettings, selectionId, startRow, maxRows);
    }
}
