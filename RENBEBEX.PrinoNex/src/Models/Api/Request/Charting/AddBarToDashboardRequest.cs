/*
 * Request to place a bar chart on the dashboard given by DashboardId, with selection and database
 * ids, a title and the chart settings.
 */
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class AddBarToDashboardRequest
    {
        public int DashboardId { get; set; }
        public int SelectionId { get; set; }
        public int DatabaseId { get; set; }
        public GenerateBarChartRequest ChartSettings{ get; set; }
        public string Title { get; set; }
    }
}
