/*
 * Describes one sample to take at a visit sample point. It holds the sample-taken state and its
 * id, barcodes, comment, coordinates, sample type and rule, assignment and reference details, a
 * completion figure, ad hoc flags and the sample templates. Flags such as IsCommentHistoric and
 * IsSampleRefHistoric sit beside the values they qualify.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitSampleResponse
    {
        /// <summary>
        /// SampleTime is text, while SampleDate is a separate nullable DateTime.
        /// </summary>
        public string SampleTime { get; set; } = null!;
        public int SampleTaken { get; set; }
        public int SampleTakenId { get; set; }
        public bool IsSampleTakenDisabled { get; set; }
        public bool IsModified { get; set; }
        /// <summary>
        /// Barcodes are id/text pairs; the collection is get-only and starts empty.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Barcodes { get; } = [];
        public string? Comment { get; set; }
        public bool IsCommentHistoric { get; set; }
        public int CommentId { get; set; }
        public CoordinateResponse? Coordinates { get; set; }
        public int SampleTypeId { get; set; }
        /// <summary>
        /// The rule id is nullable, so a sample type can have no rule.
        /// </summary>
        public int? SampleTypeRuleId { get; set; }
        public bool IsBlankSampleType { get; set; }
        public DateTime? AssignedDate { get; set; }
        public bool HasBeenAssignedToMe { get; set; }
        public string? SampleReference { get; set; }
        public bool IsSampleRefHistoric { get; set; }
        public double Completion { get; set; }
        public string? Contact { get; set; }
        public bool IsQaQcAdHoc { get; set; }
        public bool IsSamplingAdhoc { get; set; }
        public DateTime? SampleDate { get; set; }
        public IEnumerable<VisitSampleTemplateResponse>? SampleTemplates { get; set; }
    }
}
