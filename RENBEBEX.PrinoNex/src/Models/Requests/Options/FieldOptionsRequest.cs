/*
 * Holds field app settings as six switches and one size limit. MaxImageWidthOrHeight is a bare int
 * with no range check here.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class FieldOptionsRequest
    {
        public bool AutomaticallyApproveDataEntry { get; set; }

        public bool UseSamplePointLongNames { get; set; }

        public bool UseVariableLongNames { get; set; }

        public bool EnableHistoryDownload { get; set; }

        public bool EnableAdHocQaQc { get; set; }

        public bool EnableAdHocSampling { get; set; }

        public int MaxImageWidthOrHeight { get; set; }
    }
}
