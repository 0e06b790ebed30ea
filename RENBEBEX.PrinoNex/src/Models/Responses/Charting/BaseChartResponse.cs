/*
 * Base for the chart responses: it copies titles, graph type and subtype, and database and
 * selection ids from BaseChartData.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class BaseChartResponse
    {
        /// <summary>
        /// Protected, so only derived chart responses construct it; each passes its own chart data
        /// up.
        /// </summary>
        protected BaseChartResponse(BaseChartData baseChartData)
        {
            this.PlotTitle = baseChartData.PlotTitle;
            this.PlotTitlePostFix = baseChartData.PlotTitlePostFix;
            this.GraphSubType = baseChartData.GraphSubType;
            this.GraphType = baseChartData.GraphType;
            this.DatabaseId = baseChartData.DatabaseId;
            this.SelectionId = baseChartData.SelectionId;
        }

        public string PlotTitle { get; set; } = default!;

        public string PlotTitlePostFix { get; set; } = default!;

        public GraphType GraphType { get; set; }

        public GraphSubType GraphSubType { get; set; }

        /// <summary>
        /// Not set here, so it stays false until a derived constructor assigns it.
        /// </summary>
        public bool HasData { get; set; }

        public int DatabaseId { get; set; }

        public int SelectionId { get; set; }
    }
}
