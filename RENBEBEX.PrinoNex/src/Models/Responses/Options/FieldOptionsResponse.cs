/*
 * Holds field options: approval, long-name use, history download, ad hoc QaQc and sampling flags,
 * and an image size limit.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class FieldOptionsResponse
    {
        public bool AutomaticallyApproveDataEntry { get; set; }
        public bool UseSamplePointLongNames { get; set; }
        public bool UseVariableLongNames { get; set; }
        public bool EnableHistoryDownload { get; set; }
        public bool EnableAdHocQaQc { get; set; }
        public bool EnableAdHocSampling { get; set; }
        /// <summary>
        /// One number covers both width and height.
        /// </summary>
        public int MaxImageWidthOrHeight { get; set; }
    }
}
