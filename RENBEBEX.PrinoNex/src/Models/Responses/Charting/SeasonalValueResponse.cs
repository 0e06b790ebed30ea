/*
 * Copies one seasonal value, an int X and a double Y, into get-only properties.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class SeasonalValueResponse
    {
        public SeasonalValueResponse(SeasonalValue values)
        {
            this.X = values.X;
            this.Y = values.Y;
        }

        public int X { get; }

        public double Y { get; }
    }
}
