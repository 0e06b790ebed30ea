/*
 * Extends ImportData with optional resolution choices: site, sample point, variable, sample type
 * and data source use ResolveTo, while sample and lab references use SimpleResolveTo. A null
 * leaves that choice unset.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Importing
{
    public class ResolveImportData : ImportData
    {
        public ResolveTo? SiteResolution { get; set; }
        public ResolveTo? SamplePointResolution { get; set; }
        public ResolveTo? VariableResolution { get; set; }
        public ResolveTo? SampleTypeResolution { get; set; }
        public ResolveTo? DataSourceResolution { get; set; }
        public SimpleResolveTo? SampleReferenceResolution { get; set; }
        public SimpleResolveTo? LabReferenceResolution { get; set; }
    }
}
