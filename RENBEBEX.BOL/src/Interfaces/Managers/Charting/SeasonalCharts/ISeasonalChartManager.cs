/*
 * Gives seasonal chart managers their own type; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.SeasonalCharts;

public interface ISeasonalChartManager : IChartManager
{
}
