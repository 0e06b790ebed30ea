/*
 * A named scatter series with an id and its x and y values.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class ScatterSeries
    {
        public string Name { get; set; } = string.Empty;
        public int SeriesId { get; set; }
        public ICollection<ScatterValues> Values { get; } = new List<ScatterValues>();
    }
}
