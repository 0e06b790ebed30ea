/*
 * Holds one history record of a threshold: its names, comment, status, the all-items flags, and
 * who changed it and when. Every value-type property is nullable, so an unset value stays distinct
 * from zero or false.
 */
using System;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdHistory
    {
        public int? Id { get; set; }

        public int? ThresholdId { get; set; }

        public string LongName { get; set; }

        public string ShortName { get; set; }

        public int? UpdateUserID { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public string Comment { get; set; }

        public int? IsDeleted { get; set; }

        public bool? Preset { get; set; }

        public bool? IsThresholdGrid { get; set; }

        public int? StatusID { get; set; }

        public bool? AllVariables { get; set; }

        public bool? AllSamplePoints { get; set; }

        public bool? AllSources { get; set; }

        public bool? AllSampleTypes { get; set; }

        public bool? AllDataQualifiers { get; set; }

        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy is text, kept apart from the numeric UpdateUserID.
        /// </summary>
        public string UpdatedBy { get; set; }
    }
}
