/*
 * Carries what is needed to add a cross-section chart to a dashboard: target ids, chart settings
 * and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddCrossSectionToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateCrossSectionChartRequest ChartSettings { get; set; }

        /// <summary>
        /// Unlike most sibling add requests, Title starts as an empty string rather than null.
        /// </summary>
        public string Title { get; set; } = string.Empty;
    }
}
