/*
 * Minimum and maximum bounds of a graph axis.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.GraphWidget
{
    public class Axis
    {
        public double Min { get; set; }

        public double Max { get; set; }
    }
}
