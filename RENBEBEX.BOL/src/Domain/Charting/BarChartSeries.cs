/*
 * Names and colours one bar series and owns its list of dated points, created empty and not
 * replaceable from outside.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class BarChartSeries
    {
        public string Name { get; set; }
        public string Colour { get; set; }
        public IList<ChartCoordinate> Points { get; private set; } = new List<ChartCoordinate>();
    }
}
