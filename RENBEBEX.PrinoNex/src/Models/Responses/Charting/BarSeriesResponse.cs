/*
 * Converts a BarChartSeries into a response with its Colour, Name and points.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class BarSeriesResponse
    {
        /// <summary>
        /// Builds a new list and adds one CoordinateResponse per source point through AddRange from
        /// the imported extensions namespace, since IList has no AddRange of its own.
        /// </summary>
        public BarSeriesResponse(BarChartSeries barChartSeries)
        {
            this.Colour = barChartSeries.Colour;
            this.Name = barChartSeries.Name;
            this.Points = new List<CoordinateResponse>();
            this.Points.AddRange(barChartSeries.Points.Select(x => new CoordinateResponse(x)));
        }

        public IList<CoordinateResponse> Points { get; private set; } = default!;

        public string Name { get; private set; } = default!;

        public string Colour { get; private set; } = default!;
    }
}
