/*
 * Carries one sample on a visit: barcodes, time and date, taken state, comment, coordinates,
 * sample type and reference, contact, ad hoc flags, its templates and a completion value.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules 
{
    public class VisitSampleRequest
    {
        public IEnumerable<KeyValuePair<int, string>> Barcodes { get; set; }

        /// <summary>
        /// SampleTime is a string, while SampleDate below is a nullable DateTimeOffset.
        /// </summary>
        public string SampleTime { get; set; }

        public int SampleTaken { get; set; }

        public int SampleTakenId { get; set; }

        public bool IsSampleTakenDisabled { get; set; }

        public bool IsModified { get; set; }
        
        public string Comment { get; set; }

        /// <summary>
        /// Each Is... and Has... flag defaults to false.
        /// </summary>
        public bool IsCommentHistoric { get; set; }

        public int CommentId { get; set; }

        public CoordinateRequest Coordinates { get; set; }

        public int SampleTypeId { get; set; }

        /// <summary>
        /// Nullable, so null means no rule was given.
        /// </summary>
        public int? SampleTypeRuleId { get; set; }
        
        public bool IsBlankSampleType { get; set; }

        public bool HasBeenAssignedToMe { get; set; }
        
        public string SampleReference { get; set; }

        public bool IsSampleRefHistoric { get; set; }
        
        public string Contact { get; set; }

        public bool IsQaQcAdHoc { get; set; }

        public bool IsSamplingAdhoc { get; set; }

        public DateTimeOffset? SampleDate { get; set; }

        /// <summary>
        /// No initializer, so SampleTemplates is null unless supplied.
        /// </summary>
        public IEnumerable<VisitSampleTemplateRequest> SampleTemplates { get; set; }

        /// <summary>
        /// Completion is a double defaulting to zero.
        /// </summary>
        public double Completion { get; set; }
    }
}
