/*
 * Carries what is needed to add a combo chart to a dashboard: target ids, the combo chart settings
 * and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    /// <summary>
    /// ChartSettings and Title start as null when the client leaves them out.
    /// </summary>
    public class AddComboToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateComboChartRequest ChartSettings { get; set; }

        public string Title { get; set; }
    }
}
