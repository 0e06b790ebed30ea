/*
 * Writes CSV that keeps only a fixed set of list columns, identified by their translated names.
 * The names are resolved once in the constructor. The header filter and the row writer both
 * compare column names against them with exact, case-sensitive equality, so a column whose name
 * differs from the translation in any way is dropped from both.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Customized CSV exporter to only include the list columns.
/// </summary>
public class ListCsvFormatter : CsvFormatter, IFormatter
{
    private readonly ITranslationService _translationService;
    private List<string> _listColumns;

    public ListCsvFormatter(ITranslationService translationService)
    {
        _translationService = translationService;
        // There are thirteen translation keys, and column names must equal the translated text,
        // not the key.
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
    
    public new void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader)
    {
       // With includeHeader false nothing is written, so the output starts directly with data
       // rows.
       if (includeHeader)
       {
           IEnumerable<ExportColumn> cols = columns.Where(x => _listColumns.Contains(x.Name));
           base.ExportHeader(outputStream, cols, includeHeader);
       }
    }

    public new void ExportRow(Stream outputStream, ExportData data)
    {
        int colsToExport = data.Columns.Count;
        // create new array to hold data for export
        string[] toExport = new string[colsToExport];

        object[] rows = data.GetData();

        int x = 0;
        // Columns are visited by their Order value, and the value at the same index i is taken; an
        // order with no matching column is skipped. Kept values are packed to the front, e.g. five
        // columns with list columns at orders 0, 2 and 4 fill slots 0 to 2, and x ends at 3.
        for (int i = 0; i < colsToExport; i++)
        {
            var col = data.Columns.FirstOrDefault(x => x.Order == i);
            if (col != null && _listColumns.Contains(col.Name))
            {
                toExport[x] = PrepareData(rows[i], col);
                x++;
            }
        }

        // Only the first x slots are joined, so unused slots add no empty fields.
        string rowData = string.Join(ListSeparator, toExport, 0, x);
        rowData += System.Environment.NewLine;

        byte[] buffer = ExportEncoding.GetBytes(rowData);
        outputStream.Write(buffer, 0, buffer.Length);
    }
}
