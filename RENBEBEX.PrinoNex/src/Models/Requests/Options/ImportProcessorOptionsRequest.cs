/*
 * Holds import processor settings. Four of them are kept as strings rather than typed dates or
 * numbers, so this type neither parses nor checks them; the five flags are false on a new
 * instance.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ImportProcessorOptionsRequest
    {
        public string OldDateValidationThreshold { get; set; }

        public string FileTypeExclusionList { get; set; }

        public string DefaultImporterDateFormat { get; set; }

        public string OverrideServerDecimalSymbol { get; set; }

        public bool DecimalMarkMismatchDetection { get; set; }

        public bool ImportBlankValues { get; set; }

        public bool ConditionalAliasesEnabled { get; set; }

        public bool ResyncLabRefs { get; set; }

        public bool ResyncSamples { get; set; }
    }
}
