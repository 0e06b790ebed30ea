/*
 * Payload for a combo chart that mixes line and bar series, each group with its own y axis created
 * up front. The constructor fixes GraphType to Combo, while GraphSubType keeps its default.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class ComboChartData : BaseChartData
    {
        public ComboChartData()
        {
            this.GraphType = GraphType.Combo;
        }
        public IList<LineChartSeries> LineSeries { get; } = new List<LineChartSeries>();
        public IList<BarChartSeries> BarSeries { get; } = new List<BarChartSeries>();
        public Axis BarYAxis { get; private set; } = new Axis();
        public Axis LineYAxis { get; private set; } = new Axis();
    }
}
