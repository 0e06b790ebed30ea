namespace RENBEBEX.BOL.Managers.Charting.PolarCharts;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;

/// <summary>
/// Manager for creating data lists for polar charts.
/// </summary>
public class PolarListManager : IPolarListManager
{
    private readonly Func<int, IChartingDataRepository> _chartingDataRepositoryFactory;

    /// <summary>
    /// Initialises an instance of the <see cref="PolarListManager"/> class.
    /// </summary>
    /// <param name="chartingDataRepositoryFactory">Charting data repository factory method</param>
    public PolarListManager(Func<int, IChartingDataRepository> chartingDataRepositoryFactory)
    {
        _chartingDataRepositoryFactory = chartingDataRepositoryFactory;
    }

    /// <inheritdoc/>
    public Task<IEnumerable<ICollection<object>>> GetDataAsync(ChartSettings settings, int selectionId, int startRow, int maxRows)
    {
        // A non-polar settings object becomes null here and the next line throws
        // NullReferenceException.
        var polarSettings = settings as PolarChartSettings;
        return _chartingDataRepositoryFactory(polarSettings.DatabaseId).GetDataAsync(polarSettings, selectionId, startRow, maxRows);
    }
}
