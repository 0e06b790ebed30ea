/*
 * Contract for turning a data widget, found by its id, into chart data and chart settings, either
 * for the whole widget or narrowed by drill-down details.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Interfaces.Domain.Charting;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting
{
    public interface IGraphWidgetGenerator
    {
        Task<BaseChartData> GenerateAsync(int widgetId);
        Task<BaseChartData> GenerateDrillDown(int widgetId, IDrillDownDetails drillDownDetails);
        Task<ChartSettings> LoadChartSettings(int widgetId);
        Task<ChartSettings> LoadChartSettings(int widgetId, IDrillDownDetails drillDownDetails);
    }
}
