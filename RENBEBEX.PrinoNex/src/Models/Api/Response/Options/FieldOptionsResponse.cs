namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The field options response
    /// </summary>
    public class FieldOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [automatically approve data entry].
        /// </summary>
        public bool AutomaticallyApproveDataEntry { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use sample point long names].
        /// </summary>
        public bool UseSamplePointLongNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use variable long names].
        /// </summary>
        public bool UseVariableLongNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable history download].
        /// </summary>
        public bool EnableHistoryDownload { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable ad hoc QaQc].
        /// </summary>
        public bool EnableAdHocQaQc { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [enable ad hoc sampling].
        /// </summary>
        public bool EnableAdHocSampling { get; set; }

        /// <summary>
        /// Gets or sets the maximum width or height that the images will scale to on capture.
        /// </summary>
        public int MaxImageWidthOrHeight { get; set; }
    }
}
