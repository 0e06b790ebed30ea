/*
 * Carries what is needed to add a pie chart to a dashboard: target ids, the pie chart settings and
 * a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddPieToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GeneratePieChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
