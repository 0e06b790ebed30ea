namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The import processor options response.
    /// </summary>
    public class ImportProcessorOptionsResponse
    {
        /// <summary>
        /// Gets or sets the old date validation threshold.
        /// </summary>
        public string OldDateValidationThreshold { get; set; }

        /// <summary>
        /// Gets or sets the file type exclusion list.
        /// </summary>
        public string FileTypeExclusionList { get; set; }

        /// <summary>
        /// Gets or sets the default date format to use when a culture is not specified.
        /// </summary>
        public string DefaultImporterDateFormat { get; set; }

        /// <summary>
        /// Gets or sets the override server decimal symbol.
        /// </summary>
        public string OverrideServerDecimalSymbol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the decimal mark mismatch detection is enabled or disabled.
        /// </summary>
        public bool DecimalMarkMismatchDetection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether blank values will be imported by the import processing service or not.
        /// </summary>
        public bool ImportBlankValues { get; set; }
    }
}
