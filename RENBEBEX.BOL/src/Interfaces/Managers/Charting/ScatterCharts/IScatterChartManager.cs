/*
 * Gives scatter chart managers their own type; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.ScatterCharts;

public interface IScatterChartManager : IChartManager
{
}
