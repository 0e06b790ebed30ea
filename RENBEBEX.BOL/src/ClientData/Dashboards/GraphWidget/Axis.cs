/*
 * Holds a graph axis's minimum and maximum as settable doubles.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards.GraphWidget
{
    public class Axis
    {
        public double Min { get; set; }
        public double Max { get; set; }
    }
}
