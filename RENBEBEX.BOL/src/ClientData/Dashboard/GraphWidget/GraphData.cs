/*
 * Bundles what a graph widget draws: data strings, graph type, per-series details, y axis and
 * decimal places. Both lists and both title strings start non-null and empty, while YAxis starts
 * null.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;

namespace RENBEBEX.BOL.ClientData.Dashboard.GraphWidget
{
    public class GraphData
    {
        public List<string> Data { get; set; } = new List<string>();

        public GraphType GraphType { get; set; }

        public List<SeriesDetail> SeriesDetails { get; set; } = new List<SeriesDetail>();

        public Axis YAxis { get; set; }

        public int DecimalPlaces { get; set; }
        
        public string PlotTitle { get; set; } = "";

        public string PlotTitlePostFix { get; set; } = "";
    }
}
