/*
 * One sample slot at a sample point on a visit. It holds the taken state and its id, time and
 * date, a comment and sample reference each with a historic flag, the assignment, coordinates,
 * barcodes, the sample type and optional rule, templates holding variables, and a completion
 * figure.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitSampleResponse
    {
        /// <summary>
        /// Barcodes is get-only and starts empty; it is a list of integer and string pairs, so
        /// repeated keys are allowed.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Barcodes { get; } = new List<KeyValuePair<int, string>>();

        public string SampleTime { get; set; }

        public int SampleTaken { get; set; }

        public int SampleTakenId { get; set; }

        public bool IsSampleTakenDisabled { get; set; }

        public bool IsModified { get; set; }

        public string Comment { get; set; }

        public bool IsCommentHistoric { get; set; }

        public int CommentId { get; set; }

        public CoordinateResponse Coordinates { get; set; }

        public int SampleTypeId { get; set; }

        public int? SampleTypeRuleId { get; set; }

        public bool IsBlankSampleType { get; set; }

        public DateTime? AssignedDate { get; set; }

        public bool HasBeenAssignedToMe { get; set; }

        public string SampleReference { get; set; }

        public bool IsSampleRefHistoric { get; set; }

        public string Contact { get; set; }

        public bool IsQaQcAdHoc { get; set; }

        public bool IsSamplingAdhoc { get; set; }

        public DateTime? SampleDate { get; set; }

        public IEnumerable<VisitSampleTemplateResponse> SampleTemplates { get; set; }

        public double Completion { get; set; }
    }
}
