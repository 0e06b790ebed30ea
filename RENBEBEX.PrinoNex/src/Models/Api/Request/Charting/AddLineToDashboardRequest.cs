/*
 * Request to place a line chart on the dashboard given by DashboardId, with selection and database
 * ids, a title and the chart settings.
 */
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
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
