/*
 * Holds an X, Y and Z triple of doubles, each defaulting to zero.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
    public class Location
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}
