/*
 * Copies one scatter point's X and Y doubles and its Date into get-only properties.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class ScatterValuesResponse
    {
        public ScatterValuesResponse(ScatterValues values)
        {
            this.X = values.X;
            this.Y = values.Y;
            this.Date = values.Date;
        }

        public double X { get; }

        public double Y { get; }

        public DateTime Date { get; }
    }
}
