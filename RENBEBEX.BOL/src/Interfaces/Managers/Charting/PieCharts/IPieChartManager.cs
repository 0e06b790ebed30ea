/*
 * Gives pie chart managers a type of their own; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.PieCharts;

public interface IPieChartManager : IChartManager
{
}
