/*
 * Holds a report widget's title and its report entries, each naming a report, its dataset and
 * database, plus access and availability flags.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Dashboards
{
    public class ReportWidgetDataResponse
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// Getter-only and initialized empty, so it is never null.
        /// </summary>
        public ICollection<ReportWidgetItemResponse> Reports { get; } = new List<ReportWidgetItemResponse>();
    }

    public class ReportWidgetItemResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int DatasetId { get; set; }
        public string LatestFile { get; set; } = string.Empty;
        public string DatasetName { get; set; } = string.Empty;
        public int DatabaseId { get; set; }
        /// <summary>
        /// Nothing here sorts Reports by Order; the list keeps the order items were added in.
        /// </summary>
        public int Order { get; set; }
        public bool AllowedAccess { get; set; }
        /// <summary>
        /// Separate from AllowedAccess; both flags are carried as set.
        /// </summary>
        public bool ReportUnavailable { get; set; }
    }
}
