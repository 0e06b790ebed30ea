/*
 * Groups import summary rows into four lists that all share one item shape, plus a title.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Dashboards
{
    public class ImportSummaryItemResponse
    {
        public string Section { get; set; } = string.Empty;
        public string RowClass { get; set; } = string.Empty;
        public string RowColour { get; set; } = string.Empty;
        /// <summary>
        /// Entry alone is nullable; the other strings start empty.
        /// </summary>
        public string? Entry { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Stored alongside Count and not computed from it here, so whoever fills an item sets
        /// both.
        /// </summary>
        public double Percentage { get; set; }
    }

    public class ImportSummaryResponse
    {
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// Each of the four lists is getter-only and initialized empty, so it is never null and is
        /// filled with Add.
        /// </summary>
        public ICollection<ImportSummaryItemResponse> Emails { get; }
            = new List<ImportSummaryItemResponse>();
        public ICollection<ImportSummaryItemResponse> Imported { get; }
            = new List<ImportSummaryItemResponse>();
        public ICollection<ImportSummaryItemResponse> FileStatuses { get; }
            = new List<ImportSummaryItemResponse>();
        public ICollection<ImportSummaryItemResponse> FileAge { get; }
            = new List<ImportSummaryItemResponse>();
    }
}
