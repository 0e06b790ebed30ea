/*
 * Common contract for chart managers: load settings for a dashboard widget, generate chart data
 * from them, then build a title from both. Drill-down takes drill-down details and the original
 * settings and returns new settings, which can be passed back into data generation.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Graphing;
using RENBEBEX.BOL.Interfaces.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IChartManager
{
    Task<ChartSettings> LoadSettingsAsync(DashboardWidget dashboardWidget);
    Task<BaseChartData> GenerateChartDataAsync(ChartSettings settings);
    /// <summary>
    /// Takes the data returned by GenerateChartDataAsync, so data generation has to run first.
    /// </summary>
    Task<ChartTitle> GenerateChartTitleAsync(ChartSettings settings, BaseChartData data);
    Task<ChartSettings> DrillDownAsync(IDrillDownDetails drillDownDetails, ChartSettings originalSettings);
}
