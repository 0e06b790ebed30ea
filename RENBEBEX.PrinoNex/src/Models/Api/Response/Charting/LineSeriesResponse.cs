/*
 * Turns a line chart series into a response that holds its name, colour, axis number and points,
 * each point converted to a CoordinateResponse.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class LineSeriesResponse
    {
        public LineSeriesResponse(LineChartSeries lineChartSeries)
        {
            Colour = lineChartSeries.Colour;
            Name = lineChartSeries.Name;
            AxisNumber = lineChartSeries.AxisNumber;

            // Each source point maps to one CoordinateResponse in the same order, and empty source
            // points keep a null Value.
            Points = new List<CoordinateResponse>();
            Points.AddRange(lineChartSeries.Points.Select(x => new CoordinateResponse(x)));
        }

        public IList<CoordinateResponse> Points { get; private set; }

        public string Name { get; set; }

        public string Colour { get; set; }

        public int AxisNumber { get; set; }
    }
}
