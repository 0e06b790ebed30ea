/*
 * One chart point made of a date and a value; the value stays null when the source coordinate is
 * empty.
 */
using RENBEBEX.BOL.Domain.Charting;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class CoordinateResponse
    {
        public CoordinateResponse(ChartCoordinate lineChartCoordinate)
        {
            Date = lineChartCoordinate.Date;

            // An empty coordinate leaves Value null, so the point has a date but no number, rather
            // than a 0.
            if (!lineChartCoordinate.IsEmpty)
            {
                Value = lineChartCoordinate.Value;
            }
        }

        public DateTime Date { get; set; }

        public double? Value { get; set; }
    }
}
