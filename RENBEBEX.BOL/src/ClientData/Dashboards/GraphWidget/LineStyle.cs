/*
 * Style of one graph line; every property starts as an empty string, not null.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards.GraphWidget
{
    public class LineStyle
    {
        public string Colour { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string OriginalName { get; set; } = string.Empty;

        public string Dash { get; set; } = string.Empty;
    }
}
