/*
 * Copies the minimum, maximum, flatness flag and flat value of a charting Axis into a response
 * object.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class AxisResponse
    {
        /// <summary>
        /// All four fields are read once here, so the response is a snapshot, and later changes to
        /// axis do not show in it.
        /// </summary>
        public AxisResponse(Axis axis)
        {
            Min = axis.Min;
            Max = axis.Max;
            IsFlat = axis.IsFlat;
            FlatValue = axis.FlatValue;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public bool IsFlat { get; set; }

        public double FlatValue { get; set; }
    }
}
