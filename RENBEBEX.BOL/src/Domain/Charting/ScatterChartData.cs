/*
 * Holds a scatter chart's output: series in Data, optional primary and secondary axes and the X
 * and Y names, with GraphType fixed to Scatter on construction. Data is get-only and starts empty.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting;

public class ScatterChartData : BaseChartData
{
    public ScatterChartData() => GraphType = GraphType.Scatter;

    public IList<ScatterSeries> Data { get; } = [];

    public Axis? YAxis { get; set; }

    public Axis? SecondaryAxis { get; set; }

    public string XName { get; set; } = string.Empty;

    public string YName { get; set; } = string.Empty;
}
