/*
 * Writes Excel output restricted to the same thirteen translated list columns. ExportHeader passes
 * only matching columns to the base, which adds the first worksheet and its header row. ExportRow
 * then builds cells for matching columns only, reusing the base cell typing. When a sheet is full,
 * it opens an overflow sheet whose header uses the same filtered columns. The base state
 * LastSheetname and NumberOfSheetsAdded carries over between these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Customized Excel exporter to only include the list columns.
/// </summary>
public class ListExcelFormatter : ExcelFormatter, IFormatter
{
    private readonly ITranslationService _translationService;
    private List<string> _listColumns;

    public ListExcelFormatter(IWebExcelDirectoryService webExcelDirectoryService, IExcelService excelService, ITranslationService translationService) 
        : base(webExcelDirectoryService, excelService, translationService)
    {
        _translationService = translationService;
        _listColumns = new List<string>()
        {
            _translationService.GetTranslation("Site"),
            _translationService.GetTranslation("SamplePoint"),
            _translationService.GetTranslation("Variable"),
            _translationService.GetTranslation("Source"),
            _translationService.GetTranslation("Date"),
            _translationService.GetTranslation("TextValue"),
            _translationService.GetTranslation("NumericValue"),
            _translationService.GetTranslation("Tag"),
            _translationService.GetTranslation("SampleRef"),
            _translationService.GetTranslation("SampleType"),
            _translationService.GetTranslation("LabReference"),
            _translationService.GetTranslation("Qualifier"),
            _translationService.GetTranslation("Comment")
        };
    }
    
    public new void ExportHeader(System.IO.Stream outputStream, System.Collections.Generic.IEnumerable<ExportColumn> columns, bool includeHeader)
    {
        // Unlike the base handler, nothing is done when includeHeader is false, so no worksheet is
        // added here in that case.
        if (includeHeader)
        {
            IEnumerable<ExportColumn> cols = columns.Where(x => _listColumns.Contains(x.Name));
            base.ExportHeader(outputStream, cols, includeHeader);
        }
    }

    public new void ExportRow(System.IO.Stream outputStream, ExportData data)
    {
        if (data == null) throw new System.ArgumentNullException(nameof(data));

        object[] values = data.GetData();
        
        List<ExcelCell> cells = new List<ExcelCell>();

        // Values pair with columns by position. Unlike the base row writer, this loop does not
        // look at Skip, formatting columns or a sheet name column.
        for (int i = 0; i < values.Length; i++)
        {
            // get column for data
            ExportColumn col = data.Columns[i];
            if (_listColumns.Contains(col.Name))
            {
                CellValueType cellType = ExcelFormatter.GetCellType(col.DataType);

                // get cell with formatted data
                ExcelCell cell = GetCell(cellType, values[i]);
                
                cells.Add(cell);
            }
        }

        // add data to worksheet
        if (!ExcelDocumentService.AddWorksheetDataRow(cells))
        {
            // A false return opens a new sheet named from the last sheet name and the sheets-added
            // count, e.g. "Results" after one sheet gives "Results(1)". Its header holds the
            // filtered columns, and the row is then added again.
            var cols = data.Columns.Where(x => _listColumns.Contains(x.Name));
            // if failed to add row then its run out of rows so start new worksheet and add row
            AddWorkSheet($"{LastSheetname}({NumberOfSheetsAdded})", cols);
            ExcelDocumentService.AddWorksheetDataRow(cells);
        }
    }
}
