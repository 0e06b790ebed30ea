/*
 * Gives wind rose chart managers their own type; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;

public interface IWindRoseChartManager : IChartManager
{
}
