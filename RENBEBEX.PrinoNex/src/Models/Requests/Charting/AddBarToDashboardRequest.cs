/*
 * Carries what is needed to add a bar chart to a dashboard: target dashboard, selection and
 * database ids, chart settings and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    /// <summary>
    /// Title has no initializer, so it is null unless the caller sets it.
    /// </summary>
    public class AddBarToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateBarChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
