/*
 * Internal import sources, codes −7 to 0, covering each BatchImporterType code and adding
 * WebImport at −4.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum InternalAutoImportType
{
    MPFieldDataEntry = -7,
    PrinoNexDataEntry = -6,
    AutoDetectLayout = -5,
    WebImport = -4,
    CalculatedData = -3,
    ManualDataEntry = -2,
    SingleFileImportWizard = -1,
    OtherUnknown = 0
}
