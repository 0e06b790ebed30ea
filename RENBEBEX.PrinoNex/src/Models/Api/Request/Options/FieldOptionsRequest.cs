/*
 * Field data collection flags covering approval, long names, history download and ad hoc QA/QC and
 * sampling, plus an image size cap.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class FieldOptionsRequest
    {
        public bool AutomaticallyApproveDataEntry { get; set; }
        public bool UseSamplePointLongNames { get; set; }
        public bool UseVariableLongNames { get; set; }
        public bool EnableHistoryDownload { get; set; }
        public bool EnableAdHocQaQc { get; set; }
        public bool EnableAdHocSampling { get; set; }
        /// <summary>
        /// One limit shared by width and height; no range is enforced here.
        /// </summary>
        public int MaxImageWidthOrHeight { get; set; }
    }
}
