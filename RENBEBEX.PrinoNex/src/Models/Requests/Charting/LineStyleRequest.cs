/*
 * Style for one chart line: colour, dash, name and original name, all starting as empty strings.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class LineStyleRequest
    {
        public string Colour {  get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string OriginalName {  get; set; } = string.Empty;

        public string Dash {  get; set; } = string.Empty;
    }
}
