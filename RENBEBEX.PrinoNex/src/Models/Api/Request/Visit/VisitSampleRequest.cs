/*
 * Holds one sample taken at a visit sample point, with its barcodes, time, comment, coordinates,
 * sample type, reference, contact, ad hoc flags, templates and a completion figure.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    public class VisitSampleRequest
    {
        /// <summary>
        /// Barcodes are pairs of an int key and a string, the same shape that SampleRequest uses.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Barcodes { get; set; }
        /// <summary>
        /// SampleTime is free text, while SampleDate is a nullable DateTimeOffset that keeps its
        /// offset.
        /// </summary>
        public string SampleTime { get; set; }
        public int SampleTaken { get; set; }
        public int SampleTakenId { get; set; }
        public bool IsSampleTakenDisabled { get; set; }
        public bool IsModified { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Each Historic flag sits beside the text field it marks, Comment or SampleReference.
        /// </summary>
        public bool IsCommentHistoric { get; set; }
        public int CommentId { get; set; }
        public CoordinateRequest Coordinates { get; set; }
        public int SampleTypeId { get; set; }
        public int? SampleTypeRuleId { get; set; }
        public bool IsBlankSampleType { get; set; }
        public bool HasBeenAssignedToMe { get; set; }
        public string SampleReference { get; set; }
        public bool IsSampleRefHistoric { get; set; }
        public string Contact { get; set; }
        public bool IsQaQcAdHoc { get; set; }
        public bool IsSamplingAdhoc { get; set; }
        public DateTimeOffset? SampleDate { get; set; }
        public IEnumerable<VisitSampleTemplateRequest> SampleTemplates { get; set; }
        /// <summary>
        /// Completion is a double, and no range is enforced on it here.
        /// </summary>
        public double Completion { get; set; }
    }
}
