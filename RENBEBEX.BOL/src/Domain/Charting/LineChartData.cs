/*
 * Payload for a line chart: its series plus primary and secondary y axes, all created up front and
 * not replaceable from outside. GraphType is fixed to Line.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class LineChartData : BaseChartData
    {
        public LineChartData()
        {
            this.GraphType = GraphType.Line;
        }
        public IList<LineChartSeries> Series { get; private set; } = new List<LineChartSeries>();
        public Axis YAxis { get; private set; } = new Axis();
        public Axis SecondaryYAxis { get; private set; } = new Axis();
    }
}
