/*
 * Gives polar chart managers a type of their own; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.PolarCharts;

public interface IPolarChartManager : IChartManager
{
}
