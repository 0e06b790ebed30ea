/*
 * One line series with a name, a colour, a threshold flag and an axis number, its dated points,
 * and separate lists of sample point ids and names and variable ids and names. Nothing here ties
 * the lengths of those lists together.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class LineChartSeries
    {
        public string Name { get; set; }
        public string Colour { get; set; }
        public bool IsThreshold { get; set; }
        public int AxisNumber { get; set; }
        public IList<ChartCoordinate> Points { get; private set; } = new List<ChartCoordinate>();
        public IList<int> SamplePointIds { get; private set; } = new List<int>();
        public IList<string> SamplePointNames { get; private set; } = new List<string>();
        public IList<int> VariableIds { get; private set; } = new List<int>();
        public IList<string> VariableNames { get; private set; } = new List<string>();
    }
}
