/*
 * Turns a bar chart series into a response with its name, its colour and its points, converting
 * each point to a CoordinateResponse.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class BarSeriesResponse
    {
        public BarSeriesResponse(BarChartSeries barChartSeries)
        {
            Colour = barChartSeries.Colour;
            Name = barChartSeries.Name;

            // Points starts as a new list and is filled with one converted point per source point,
            // in the same order; AddRange here is an extension method, because IList has none of
            // its own.
            Points = new List<CoordinateResponse>();
            Points.AddRange(barChartSeries.Points.Select(x => new CoordinateResponse(x)));
        }

        public IList<CoordinateResponse> Points { get; private set; }

        public string Name { get; private set; }

        public string Colour { get; private set; }
    }
}
