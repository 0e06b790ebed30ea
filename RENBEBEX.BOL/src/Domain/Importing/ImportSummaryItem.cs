using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Importing
{
    /// <summary>
    /// Represents a collection of values to show in the import summary table
    /// </summary>
    public class ImportSummaryItem
    {
        /// <summary>
        /// Empty by default, so table code can read it without a null check.
        /// </summary>
        public string Section { get; set; } = string.Empty;
        /// <summary>
        /// Unlike its neighbours this has no default and stays null until set.
        /// </summary>
        public string Entry { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// Stored as a plain double; this type does not fix whether it holds a 0–1 fraction or a
        /// 0–100 value.
        /// </summary>
        public double Percentage { get; set; }
        /// <summary>
        /// CSS-style hints for the row; both default to empty rather than null.
        /// </summary>
        public string RowClass { get; set; } = string.Empty;
        public string RowColour { get; set; } = string.Empty;
    }
}
