/*
 * Declares building an import spreadsheet: create it with a column count, add rows, then complete
 * it to bytes with a protection password. It also reads rows from a stream as string arrays.
 */
using System.Collections.Generic;
using System.IO;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.BOL.Interfaces.Services.Objects;

public interface IObjectImportExcelService
{
    void AddRow(IEnumerable<ExcelCell> data);

    byte[] CompleteDocument(string protectionPassword);

    void CreateDocument(int numberOfColumns);

    IEnumerable<string[]> GetRows(Stream stream);
}
