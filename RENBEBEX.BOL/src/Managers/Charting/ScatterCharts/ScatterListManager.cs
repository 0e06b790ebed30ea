namespace RENBEBEX.BOL.Managers.Charting.ScatterCharts;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.ScatterCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

/// <summary>
/// Scatter list manager.
/// </summary>
public class ScatterListManager : IScatterListManager
{
    private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScatterListManager"/> class
    /// </summary>
    /// <param name="chartingDataRepositoryFactory">Charting data repository factory method</param>
    public ScatterListManager(Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
    {
        _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
    }

    /// <inheritdoc/>
    public Task<PagedResult<DataListItem>> GetDataAsync(ChartSettings settings, int page, int size, string direction, string sort)
    {
        // The direct cast throws InvalidCastException for other settings types, unlike the as-cast
        // in the other overload.
        var scatterSettings = (ScatterChartSettings)settings;
        // The repository takes sort before direction, the reverse of this method's parameter
        // order.
        return _chartingDataRepositoryFactory(scatterSettings.DatabaseId).GetScatterDataListPageAsync(scatterSettings, page, size, sort, direction);
    }

    /// <summary>
    /// Get the data for list
    /// </summary>
    /// <param name="settings">Chart settings</param>
    /// <param name="selectionId">Selection id</param>
    /// <param name="startRow">start row</param>
    /// <param name="maxRows">max rows</param>
    /// <returns>IEnumerable collection of item</returns>
    public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows)
    {
        var scatterSettings = settings as ScatterChartSettings;
        // A non-scatter settings object becomes null here and throws on DatabaseId.
        return _chartingDataRepositoryFactory(scatterSettings.DatabaseId).GetDataAsync(scatterSettings, selectionId, startRow, maxRows);
    }
}
