using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class WindRoseChartData : BaseChartData
    {
        /// <summary>
        /// The graph type is fixed to wind rose, and both lists start empty rather than null.
        /// </summary>
        public WindRoseChartData()
        {
            GraphType = GraphType.WindRose;
            SeriesDetails = new List<SeriesDetail>();
            Data = new List<string>();
        }

        public int DecimalPlaces { get; set; }

        /// <summary>
        /// The set of SeriesDetails used when charting.
        /// </summary>
        public IList<SeriesDetail> SeriesDetails { get; private set; }

        /// <summary>
        /// The actual output data for charting.
        /// </summary>
        public IList<string> Data { get; private set; }
    }
}
