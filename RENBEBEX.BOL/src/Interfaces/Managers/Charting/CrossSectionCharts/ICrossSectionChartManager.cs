/*
 * Gives cross-section chart managers their own type; adds nothing to IChartManager.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Charting.CrossSectionCharts;

public interface ICrossSectionChartManager : IChartManager
{
}
