/*
 * Generates threshold data for a line chart; it returns no value, so its output has to go into the
 * LineChartData it is given.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;

public interface ILineChartThresholdManager
{
    Task GenerateChartDataAsync(LineChartSettings settings, LineChartData chartData);
}
