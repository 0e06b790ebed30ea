/*
 * Reads summary chart data points for the given summary settings.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface ISummaryDataManager
{
    Task<IEnumerable<SummaryChartDataPoint>> GetDataAsync(SummaryChartSettings summarySettings);
}
