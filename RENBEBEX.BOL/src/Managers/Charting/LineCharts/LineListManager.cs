/*
 * Serves line chart data lists by casting the general chart settings to LineChartSettings. It
 * forwards each request to a charting data repository created for the settings' database id.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

namespace RENBEBEX.BOL.Managers.Charting.LineCharts;

public class LineListManager : ILineListManager, IListManager
{
    private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;

    public LineListManager(Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
    {
        _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
    }

    public Task<PagedResult<DataListItem>> GetDataAsync(ChartSettings settings, int page, int size, string direction, string sort)
    {
        // The settings must be LineChartSettings. The as cast gives null otherwise, and reading
        // DatabaseId would then throw.
        var serialized = settings as LineChartSettings;
        // The repository takes sort before direction, so the two arguments are swapped when
        // forwarded.
        return _chartingDataRepositoryFactory.Invoke(serialized.DatabaseId).GetDataListPageAsync(serialized, page, size, sort, direction);
    }

    public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows)
    {
        // The same LineChartSettings requirement applies here. The selection id is passed
        // separately rather than read from the settings.
        var lineChartSettings = settings as LineChartSettings;
        return _chartingDataRepositoryFactory.Invoke(lineChartSettings.DatabaseId).GetDataAsync(lineChartSettings, selectionId, startRow, maxRows);
    }

}
