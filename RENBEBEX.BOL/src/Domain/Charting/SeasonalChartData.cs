/*
 * Types for seasonal chart payloads: integer x positions with double y values, grouped into named,
 * coloured series with ids, and a chart that holds those series, the bin labels and a y axis. The
 * chart constructor fixes type Seasonal with subtype Bar, and YAxis starts null.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class SeasonalValue
    {
        public int X { get; set; }
        public double Y { get; set; }
    }
    public class SeasonalSeries
    {
        public string Name { get; set; } = string.Empty;
        public string Colour { get; set; } = string.Empty;
        public int SeriesId { get; set; }
        public ICollection<SeasonalValue> Values { get; } = new List<SeasonalValue>();
    }

    public class SeasonalChartData : BaseChartData
    {
        public SeasonalChartData()
        {
            this.GraphType = GraphType.Seasonal;
            this.GraphSubType = GraphSubType.Bar;
        }
        public IList<SeasonalSeries> Data { get; } = new List<SeasonalSeries>();
        public IList<string> Bins { get; } = new List<string>();
        public Axis YAxis { get; set; }
    }
}
