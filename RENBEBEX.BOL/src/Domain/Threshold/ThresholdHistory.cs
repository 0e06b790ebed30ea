/*
 * Holds a history record for a threshold: long and short names, comment, status, preset and grid
 * flags, all-items scope flags, creation and update times, and who updated it. Nearly every
 * property is nullable, so absent values stay null rather than taking a default.
 */
namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdHistory
    {
        public int? Id { get; set; }

        public int? ThresholdId { get; set; }

        public string LongName { get; set; }

        public string ShortName { get; set; }

        /// <summary>
        /// The id of the user whose action last updated this record
        /// </summary>
        public int? UpdateUserID { get; set; }

        public global::System.DateTime? UpdatedOn { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// An int? rather than a bool?, so it can hold values other than 0 and 1.
        /// </summary>
        public int? IsDeleted { get; set; }

        public bool? Preset { get; set; }

        public bool? IsThresholdGrid { get; set; }

        public int? StatusID { get; set; }

        public bool? AllVariables { get; set; }

        public bool? AllSamplePoints { get; set; }

        public bool? AllSources { get; set; }

        public bool? AllSampleTypes { get; set; }

        public bool? AllDataQualifiers { get; set; }

        public global::System.DateTime? CreatedOn { get; set; }

        /// <summary>
        /// A name string, held alongside the numeric UpdateUserID.
        /// </summary>
        public string UpdatedBy { get; set; }
    }
}
