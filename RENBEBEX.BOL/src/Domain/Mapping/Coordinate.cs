/*
 * Latitude and longitude pair as doubles; nothing here checks their range.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
    public class Coordinate
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
