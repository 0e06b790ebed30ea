namespace RENBEBEX.BOL.Interfaces.Managers.Charting.WindRoseCharts;

/// <summary>
/// Pages through the wind rose data of a chart (see IListManager).
/// </summary>
public interface IWindRoseListManager : IListManager
{
}
