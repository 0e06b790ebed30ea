/*
 * Request to place a wind rose on the dashboard given by DashboardId, with selection and database
 * ids, a title and the chart settings.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class AddWindRoseToDashboardRequest
    {
        public int DashboardId { get; set; }
        public int SelectionId { get; set; }
        public int DatabaseId { get; set; }
        public GenerateWindRoseChartRequest ChartSettings { get; set; }
        public string Title { get; set; }
    }
}
