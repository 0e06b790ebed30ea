/*
 * Holds the field-entry state of one sample at a sample point: time and taken values, comment,
 * coordinates, sample type and rule, barcodes, assignment, reference, contact, ad hoc flags,
 * sample date, templates and a completion value.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VisitSample
    {
        /// <summary>
        /// SampleTime is text, separate from the nullable SampleDate.
        /// </summary>
        public string SampleTime { get; set; }

        public int SampleTaken { get; set; }

        public int SampleTakenId { get; set; }

        public bool IsSampleTakenDisabled { get; set; }

        public bool IsModified { get; set; }

        public string Comment { get; set; }

        public bool IsCommentHistoric { get; set; }

        public int CommentId { get; set; }

        public Coordinate Coordinates { get; set; }

        public int SampleTypeId { get; set; }

        public int? SampleTypeRuleId { get; set; }

        /// <summary>
        /// Barcodes is get-only and starts as an empty list, so it is never null on a new instance
        /// despite its nullable annotation; add to it rather than assign.
        /// </summary>
        public ICollection<KeyValuePair<int, string>>? Barcodes { get; } = new List<KeyValuePair<int, string>>();

        public bool IsBlankSampleType { get; set; }

        public bool HasBeenAssignedToMe { get; set; }

        public DateTime? AssignedDate { get; set; }

        public string SampleReference { get; set; }

        public bool IsSampleRefHistoric { get; set; }

        public string Contact { get; set; }

        public bool IsQaQcAdHoc { get; set; }

        public bool IsSamplingAdhoc { get; set; }

        public DateTime? SampleDate { get; set; }

        /// <summary>
        /// SampleTemplates has no initialiser, so it starts null.
        /// </summary>
        public IEnumerable<VisitSampleTemplate>? SampleTemplates { get; set; }

        public double Completion { get; set; }
    }
}
