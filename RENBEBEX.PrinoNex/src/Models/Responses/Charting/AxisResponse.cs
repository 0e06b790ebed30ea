/*
 * Copies an Axis's Min, Max, IsFlat and FlatValue into settable properties for the chart
 * responses.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class AxisResponse
    {
        /// <summary>
        /// Reads only those four members; the source object is not kept.
        /// </summary>
        public AxisResponse(Axis axis)
        {
            this.Min = axis.Min;
            this.Max = axis.Max;
            this.IsFlat = axis.IsFlat;
            this.FlatValue = axis.FlatValue;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public bool IsFlat { get; set; }

        public double FlatValue { get; set; }
    }
}
