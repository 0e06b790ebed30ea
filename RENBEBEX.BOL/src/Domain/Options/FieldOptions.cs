namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Options for field data entry. MaxImageWidthOrHeight caps the larger side of an image.
    /// </summary>
    public class FieldOptions
    {
        public bool AutomaticallyApproveDataEntry { get; set; }

        public bool UseSamplePointLongNames { get; set; }

        public bool UseVariableLongNames { get; set; }

        public bool EnableHistoryDownload { get; set; }

        public bool EnableAdHocQaQc { get; set; }

        public bool EnableAdHocSampling { get; set; }

        /// <summary>
        /// 8 Gets or sets the max image width or height
        /// </summary>
        public int MaxImageWidthOrHeight { get; set; }
    }
}
