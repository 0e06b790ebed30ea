/*
 * A named, coloured cross-section series whose values may be null; name and colour default to
 * empty.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class CrossSectionSeries
    {
        public string Name { get; set; } = string.Empty;
        public ICollection<double?> Values { get; } = new List<double?>();
        public string Colour { get; set; } = string.Empty;
    }
}
