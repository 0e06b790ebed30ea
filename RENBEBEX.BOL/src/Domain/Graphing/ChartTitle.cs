/*
 * Holds a chart's title text and an optional postfix string.
 */
namespace RENBEBEX.BOL.Domain.Graphing
{
    public class ChartTitle
    {
        public string? Title { get; set; }
        public string? PostFix { get; set; }
    }
}
