/*
 * Copies a cross-section series' Name, Colour and nullable values; the values go into a new list,
 * so later changes to the source collection don't show here.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class CrossSectionSeriesResponse
    {
        public CrossSectionSeriesResponse(CrossSectionSeries series)
        {
            this.Name = series.Name;
            this.Values = new List<double?>(series.Values);
            this.Colour = series.Colour;
        }

        public string Name { get; }

        public ICollection<double?> Values { get; }

        public string Colour { get; }
    }
}
