/*
 * Carries what is needed to add a scatter chart to a dashboard: the dashboard, selection and
 * database ids, settings and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddScatterToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateScatterChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
