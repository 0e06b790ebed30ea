/*
 * Importer settings sent as text and flags. The threshold, exclusion list, date format and decimal
 * override are raw strings that this type neither parses nor validates.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class ImportProcessorOptionsRequest
    {
        public string OldDateValidationThreshold { get; set; }
        public string FileTypeExclusionList { get; set; }
        public string DefaultImporterDateFormat { get; set; }
        public string OverrideServerDecimalSymbol { get; set; }
        public bool DecimalMarkMismatchDetection { get; set; }
        public bool ImportBlankValues { get; set; }
    }
}
