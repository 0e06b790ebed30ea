namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// Settings for the import processor. Several values are kept as strings and must be parsed by
    /// whatever reads them.
    /// </summary>
    public class ImportProcessorOptions
    {
        /// <summary>
        /// 1. Gets or sets the OldDateValidationThreshold
        /// </summary>
        public string? OldDateValidationThreshold { get; set; }

        /// <summary>
        /// 2. Gets or sets the FileTypeExclusionList
        /// </summary>
        public string? FileTypeExclusionList { get; set; }

        /// <summary>
        /// 3. Gets or sets the DefaultImporterdateFormat
        /// </summary>
        public string? DefaultImporterDateFormat { get; set; }

        /// <summary>
        /// 4. Gets or sets the OverrideServerDecimalSymbol
        /// </summary>
        public string? OverrideServerDecimalSymbol { get; set; }

        /// <summary>
        /// 5. Gets or sets the DecimalMarkMismatchDetection
        /// </summary>
        public bool DecimalMarkMismatchDetection { get; set; }

        /// <summary>
        /// 6. Gets or sets the ImportBlankValues
        /// </summary>
        public bool ImportBlankValues { get; set; }

        /// <summary>
        /// 7. Gets or sets the ConditionalAliasesEnabled
        /// </summary>
        public bool ConditionalAliasesEnabled { get; set; }

        /// <summary>
        /// 8 Gets or sets the ResyncLabRefs
        /// </summary>
        public bool ResyncLabRefs { get; set; }

        /// <summary>
        /// 9 Gets or sets the ResyncSamples
        /// </summary>
        public bool ResyncSamples { get; set; }
    }
}
