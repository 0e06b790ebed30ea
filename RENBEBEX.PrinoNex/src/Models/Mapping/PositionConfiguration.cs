/*
 * A zoom level, a flag, a centre point held as a double array, and a nested CoordinateDetails
 * object that holds two DataDetails point sets and a trend flag.
 */
namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class PositionConfiguration
    {
        public double Zoom { get; set; }
        public bool UseSamplePointData { get; set; }
        public double[] CentrePoint { get; set; }
        public CoordinateDetails CoordinateData { get; set; }
    }
    public class CoordinateDetails
    {
        public string UseSamplePointData { get; set; }
        public DataDetails SamplePointData { get; set; }
        public DataDetails DataPointData { get; set; }
        public bool ShowTrend { get; set; }
    }
}
