/*
 * A named value with colour and dash style strings, each string defaulting to empty rather than
 * null.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards.GraphWidget
{
    public class Annotation
    {
        public decimal Value { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Colour { get; set; } = string.Empty;
        public string Dash { get; set; } = string.Empty;
    }
}
