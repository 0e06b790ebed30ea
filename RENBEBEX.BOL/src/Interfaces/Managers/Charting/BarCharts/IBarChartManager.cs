/*
 * Gives bar chart managers a type of their own; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.BarCharts;

public interface IBarChartManager : IChartManager
{
}
