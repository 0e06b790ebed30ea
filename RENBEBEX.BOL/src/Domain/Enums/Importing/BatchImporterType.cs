/*
 * Built-in batch importer kinds as negative codes; −4 is skipped, and OtherUnknown is 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum BatchImporterType
{
    SingleFileImporter = -1,
    ManualDataEntry = -2,
    CalculatedData = -3,
    AutoDetectLayout = -5,
    WebDataEntry = -6,
    FieldDataEntry = -7,
    OtherUnknown = 0
}
