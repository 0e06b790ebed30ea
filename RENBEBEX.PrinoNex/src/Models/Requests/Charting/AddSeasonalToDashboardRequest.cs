/*
 * Carries what is needed to add a seasonal chart to a dashboard: target ids, the seasonal chart
 * settings and a title.
 */
using RENBEBEX.PrinoNex.Models.Requests.Charting;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class AddSeasonalToDashboardRequest
    {
        public int DashboardId { get; set; }

        public int SelectionId { get; set; }

        public int DatabaseId { get; set; }

        public GenerateSeasonalChartRequest ChartSettings { get; set; }

        /// <summary>
        /// Defaults to an empty string, so Title is never null unless set so explicitly.
        /// </summary>
        public string Title { get; set; } = string.Empty;
    }
}
