/*
 * Payload for a cross-section chart: series of nullable values, the y categories as strings, and
 * settable x and y axes, which start null. The constructor fixes type CrossSection and subtype
 * SamplePoint.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class CrossSectionChartData : BaseChartData
    {
        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }
        public CrossSectionChartData()
        {
            this.GraphType = GraphType.CrossSection;
            this.GraphSubType = GraphSubType.SamplePoint;
        }
        public IList<CrossSectionSeries> Data { get; } = new List<CrossSectionSeries>();
        public IList<string> YValues { get; } = new List<string>();

    }
}
