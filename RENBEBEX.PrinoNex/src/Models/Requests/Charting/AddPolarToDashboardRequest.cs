/*
 * Carries what is needed to add a polar chart to a dashboard: target ids, the polar chart settings
 * and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddPolarToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GeneratePolarChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
