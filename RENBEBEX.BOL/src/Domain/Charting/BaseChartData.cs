/*
 * Shared header for chart payloads: title text and a title suffix, both defaulting to empty, graph
 * type and subtype, and database and selection ids. The protected constructor means only derived
 * classes create it.
 */
namespace RENBEBEX.BOL.Domain.Charting
{
    public class BaseChartData
    {
        protected BaseChartData() { }
        public string PlotTitle { get; set; } = string.Empty;
        public string PlotTitlePostFix { get; set; } = string.Empty;
        public RENBEBEX.BOL.Domain.Enums.Graphing.GraphType GraphType { get; set; }
        public RENBEBEX.BOL.Domain.Enums.Graphing.GraphSubType GraphSubType { get; set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
    }
}
