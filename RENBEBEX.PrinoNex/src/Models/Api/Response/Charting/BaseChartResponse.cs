/*
 * Base class for chart responses that copies the title, title suffix, graph type and subtype,
 * database id and selection id from the chart data. The constructor is protected, so only derived
 * chart responses create it. Each derived response sets HasData itself, because this base leaves
 * it false.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class BaseChartResponse
    {
        protected BaseChartResponse(BaseChartData baseChartData)
        {
            PlotTitle = baseChartData.PlotTitle;
            PlotTitlePostFix = baseChartData.PlotTitlePostFix;
            GraphSubType = baseChartData.GraphSubType;
            GraphType = baseChartData.GraphType;
            DatabaseId = baseChartData.DatabaseId;
            SelectionId = baseChartData.SelectionId;
        }

        public string PlotTitle { get; set; }

        public string PlotTitlePostFix { get; set; }

        public GraphType GraphType { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public bool HasData { get; set; }

        public int DatabaseId { get; set; }

        public int SelectionId { get; set; }
    }
}
