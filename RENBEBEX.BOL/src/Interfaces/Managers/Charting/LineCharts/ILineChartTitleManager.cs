/*
 * Builds a chart title from line-chart settings and the line chart data already generated.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Graphing;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;

public interface ILineChartTitleManager
{
    Task<ChartTitle> GenerateTitleAsync(LineChartSettings settings, LineChartData chartData);
}
