/*
 * Describes one report shown in a report widget: its ids, names, latest file, display order and
 * access flags.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class ReportWidgetItemRequest
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public int DatasetId { get; set; }

        public string LatestFile { get; set; } = string.Empty;

        public int DatabaseId { get; set; }

        public string DatasetName { get; set; } = string.Empty;

        /// <summary>
        /// Order is a plain int, defaulting to zero when not sent.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Both flags default to false when not sent.
        /// </summary>
        public bool AllowedAccess { get; set; }

        public bool ReportUnavailable { get; set; }
    }
}
