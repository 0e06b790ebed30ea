using RENBEBEX.BOL.Domain.Exports;
namespace RENBEBEX.BOL.Domain.Enums.Exports;

/// <summary>
/// Explicit values are stored; VisitRecordPlan here shares its name with an ExportParameterType
/// member but not its value.
/// </summary>
public enum FormatType
{
    Csv = 0,
    Excel = 1,
    Mpr = 2,
    GridCsv = 3,
    ListCsv = 4,
    GridExcel = 5,
    ListExcel = 6,
    VisitRecordPlan = 7,
    VisitRecordCompletenessReport = 8,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    APPLICATION = 9,
    DEFAULT = 10,
    MPREXCEL = 11,
    // The list-table exports of the web app (TableSelectionApiController: list to CSV, list to Excel) name these; stored
    // values unknown, numbered after the existing ones. No formatter or media type names them, so they take the factory's default.
    TabbedText = 12,
    MergedTabbedText = 13
}
