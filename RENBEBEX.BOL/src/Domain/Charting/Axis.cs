/*
 * Holds a value axis's Min and Max range, plus an IsFlat flag and a FlatValue.
 */
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class Axis
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public bool IsFlat { get; set; }
        public double FlatValue { get; set; }
    }
}
