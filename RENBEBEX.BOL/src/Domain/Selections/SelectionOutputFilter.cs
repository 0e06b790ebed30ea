namespace RENBEBEX.BOL.Domain.Selections
{
    /// <summary>
    /// Controls whether a selection's data is shown in a given report.
    /// </summary>
    public class SelectionOutputFilter
    {
        /// <summary>
        /// 1 Gets or sets the selection output filter Id
        /// </summary>
        public int SelectionOutputFilterId { get; set; }

        /// <summary>
        /// 2 Gets or sets the selection Id
        /// </summary>
        public int SelectionId { get; set; }

        /// <summary>
        /// 3 Gets/Sets the report name
        /// </summary>
        public string? ReportName { get => field; set => field = value; }

        /// <summary>
        /// 4 Gets or sets a flag that indicates if the data in the selection is to be shown in the report
        /// </summary>
        public bool Show { get; set; }
    }
}
