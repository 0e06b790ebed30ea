using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IChartManagerFactory
{
    /// <summary>
    /// Chooses the chart manager by graph type.
    /// </summary>
    IChartManager GetManager(GraphType chartType);

    /// <summary>
    /// Chooses the paged list (drill-down table) manager by graph type.
    /// </summary>
    IListManager GetListManager(GraphType chartType);
}
