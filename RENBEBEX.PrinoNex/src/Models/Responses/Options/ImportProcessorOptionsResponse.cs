/*
 * Holds import processor options; threshold, exclusion list, date format and decimal override are
 * nullable strings, the rest flags.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class ImportProcessorOptionsResponse
    {
        public string? OldDateValidationThreshold { get; set; }
        public string? FileTypeExclusionList { get; set; }
        /// <summary>
        /// Text here, unlike the ImporterDateFormat enum used by AutoImportResponse.
        /// </summary>
        public string? DefaultImporterDateFormat { get; set; }
        /// <summary>
        /// A nullable string, unlike the char DecimalSymbol in DataOptionsResponse.
        /// </summary>
        public string? OverrideServerDecimalSymbol { get; set; }
        public bool DecimalMarkMismatchDetection { get; set; }
        public bool ImportBlankValues { get; set; }
        public bool ConditionalAliasesEnabled { get; set; }
        public bool ResyncLabRefs { get; set; }
        public bool ResyncSamples { get; set; }
    }
}
