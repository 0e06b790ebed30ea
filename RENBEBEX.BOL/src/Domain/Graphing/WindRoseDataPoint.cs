/*
 * Holds one speed band's data as a string, with its minimum and maximum speed and decimal places.
 */
namespace RENBEBEX.BOL.Domain.Graphing
{
    public class WindRoseDataPoint
    {
        public decimal MinSpeed { get; set; }

        public decimal MaxSpeed { get; set; }

        public int DecimalPlaces { get; set; }

        public string Data { get; set; }
    }
}
