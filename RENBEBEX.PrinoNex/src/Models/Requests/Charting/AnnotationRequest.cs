/*
 * Describes one chart annotation: a decimal value with a name, colour and dash style, each string
 * defaulting to empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AnnotationRequest
    {
        public decimal Value { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Colour { get; set; } = string.Empty;

        public string Dash { get; set; } = string.Empty;
    }
}
