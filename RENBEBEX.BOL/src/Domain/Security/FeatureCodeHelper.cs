/*
 * Lists the feature codes grouped as the data-entry area; because the property is
 * expression-bodied, every read builds a new five-element array.
 */
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Domain.Security;

public static class FeatureCodeHelper
{
    public static FeatureCode[] DataEntryAreaFeatures => [
            FeatureCode.ManualDataEntry,
            FeatureCode.ImportLog,
            FeatureCode.EmailProcessor,
            FeatureCode.FileImport,
            FeatureCode.Importers
        ];
}
