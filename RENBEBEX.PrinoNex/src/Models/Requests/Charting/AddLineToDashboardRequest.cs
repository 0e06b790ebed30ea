/*
 * Carries what is needed to add a line chart to a dashboard: target ids, the line chart settings
 * and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddLineToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateLineChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
