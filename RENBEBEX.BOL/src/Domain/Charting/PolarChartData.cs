/*
 * Holds the output of a polar chart: the constructor fixes GraphType to Polar and starts with
 * empty series details and data lists.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting;

public class PolarChartData : BaseChartData
{
    public PolarChartData()
    {
        GraphType = GraphType.Polar;
        SeriesDetails = new List<SeriesDetail>();
        Data = new List<string>();
    }

    public int DecimalPlaces { get; set; }

    /// <summary>
    /// Both lists have private setters, so callers fill the instances made in the constructor
    /// instead of swapping them.
    /// </summary>
    public IList<SeriesDetail> SeriesDetails { get; private set; }
    
    public IList<string> Data { get; private set; }
}
