/*
 * Builds chart data from a set of chart settings.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IChartGenerator
{
    Task<BaseChartData> GenerateChartAsync(ChartSettings chartSettings);
}
