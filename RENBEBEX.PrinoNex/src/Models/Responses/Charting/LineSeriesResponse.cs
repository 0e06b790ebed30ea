/*
 * Converts a LineChartSeries into a response with its name, colour, axis number, threshold flag
 * and points.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class LineSeriesResponse
    {
        public LineSeriesResponse(LineChartSeries lineChartSeries)
        {
            this.Colour = lineChartSeries.Colour;
            this.Name = lineChartSeries.Name;
            this.AxisNumber = lineChartSeries.AxisNumber;
            this.Points = new List<CoordinateResponse>();
            // Each source point becomes a CoordinateResponse, so empty points arrive with a null
            // Value; AddRange comes from the imported extensions namespace.
            this.Points.AddRange(lineChartSeries.Points.Select(x => new CoordinateResponse(x)));
            this.IsThreshold = lineChartSeries.IsThreshold;
        }

        public IList<CoordinateResponse> Points { get; private set; } = default!;

        public string Name { get; set; } = default!;

        public string Colour { get; set; } = default!;

        public int AxisNumber { get; set; }

        public bool IsThreshold { get; set; }
    }
}
