/*
 * Adds saving of line-chart settings for a data widget to the chart manager.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.LineCharts;

public interface ILineChartManager : IChartManager
{
    Task SaveSettingsAsync(int dataWidgetId, LineChartSettings lineChartSettings);
}
