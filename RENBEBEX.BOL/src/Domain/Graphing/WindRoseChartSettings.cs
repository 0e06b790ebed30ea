/*
 * Extends GraphSettings with wind-rose options: a segment count, a decimal speed range, and the
 * sample point and the two variables read for speed and direction.
 */
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.BOL.Domain.Graphing
{
    public class WindRoseChartSettings : GraphSettings
    {
        public int NumberOfSegments { get; set; }

        public decimal MinSpeed { get; set; }

        public decimal MaxSpeed { get; set; }

        public int SamplePointId { get; set; }

        public int WindSpeedVariableId { get; set; }

        public int WindDirectionVariableId { get; set; }
    }
}
