using System;

namespace RENBEBEX.BOL.Domain.Selections
{
    /// <summary>
    /// A struct, so copies do not share changes. The public fields are mixed with auto-properties.
    /// The "Full" fields carry the full DateTime forms of the summary dates.
    /// </summary>
    public struct LegacySelectionSummary
    {
        /// <summary>
        /// The selection start
        /// </summary>
        public DateTime SelectionStart;

        /// <summary>
        /// The selection end
        /// </summary>
        public DateTime SelectionEnd;

        /// <summary>
        /// The lDate query type
        /// </summary>
        public int lDateQueryType;

        /// <summary>
        /// The first data point
        /// </summary>
        public string? FirstDataPoint;

        /// <summary>
        /// The last data point
        /// </summary>
        public string? LastDataPoint;

        /// <summary>
        /// The selection start full
        /// </summary>
        public DateTime SelectionStartFull;

        /// <summary>
        /// The selection end full
        /// </summary>
        public DateTime SelectionEndFull;

        /// <summary>
        /// The first data point full
        /// </summary>
        public DateTime? FirstDataPointFull;

        /// <summary>
        /// The last data point full
        /// </summary>
        public DateTime? LastDataPointFull;

        /// <summary>
        /// The total data points
        /// </summary>
        public int TotalDataPoints;

        /// <summary>
        /// The threshold breach count
        /// </summary>
        public int ThresholdBreachCount;

        /// <summary>
        /// The sample points with data
        /// </summary>
        public int SamplePointsWithData;

        /// <summary>
        /// The variables with data
        /// </summary>
        public int VariablesWithData;

        /// <summary>
        /// Gets/Sets the update user id DAL-1919
        /// </summary>
        public int? UpdateUserId {  get; set; }

        /// <summary>
        /// Gets/Sets updated date DAL-1919
        /// </summary>
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets/Sets update username DAL-1919
        /// </summary>
        public string? UpdateUsername {  get; set; }

        /// <summary>
        /// Gets/Sets last updated text DAL-1919
        /// </summary>
        public string? LastUpdatedText { get; set; }
    }
}
