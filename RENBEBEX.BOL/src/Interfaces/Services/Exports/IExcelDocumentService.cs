/*
 * Declares a disposable Excel document builder. It sets an author and adds a workbook, worksheets,
 * typed and optionally hidden columns, data rows and comments. Save takes an optional protection
 * password. AddWorksheetDataRow returns a bool.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IExcelDocumentService : IDisposable
{
    void SetAuthor(string name);

    void AddWorkbook();

    void AddWorksheet(string sheetName);

    void AddWorksheetColumn(int columnNumber, CellValueType cellValueType, bool isHidden = false);

    bool AddWorksheetDataRow(IEnumerable<ExcelCell> cellValues);

    void AddComments(Dictionary<string, string> comments);

    void Save(string? protectionPassword = null);
}
