/*
 * Writes translation rows to a temporary Excel file and returns its bytes, and reads rows back
 * from an uploaded workbook. Writing keeps state: CreateDocument opens a new GUID-named .xlsx in
 * the web Excel directory and must come before AddRow, and CompleteDocument saves it with a
 * password, disposes it, reads the file into memory and deletes it. An instance holds one open
 * document at a time in _excelDocumentService and _fullPath. GetRows needs none of that state and
 * reads cells directly with the Open XML SDK.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.PrinoNex.Interfaces.Managers.Language;
using RENBEBEX.PrinoNex.Models.Translation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace RENBEBEX.PrinoNex.Managers.Language
{
    public class LanguageFileManager: ILanguageFileManager
    {
        private const string _sheetname = "Sheet1";
        private readonly IExcelService _excelService;
        private readonly IWebExcelDirectoryService _webExcelDirectoryService;
        /// <summary>
        /// Set by CreateDocument and cleared by CompleteDocument; calling AddRow or
        /// CompleteDocument without a preceding CreateDocument hits a null reference.
        /// </summary>
        private IExcelDocumentService _excelDocumentService;
        private string _fullPath;

        public LanguageFileManager(IExcelService excelService, IWebExcelDirectoryService webExcelDirectoryService)
        {
            _excelService = excelService;
            _webExcelDirectoryService = webExcelDirectoryService;
        }

        /// <summary>
        /// Every column is declared as text before any row is added.
        /// </summary>
        public void CreateDocument(int numberOfColumns)
        {
            var fileName = Guid.NewGuid().ToString() + ".xlsx";
            _fullPath = Path.Combine(_webExcelDirectoryService.FilePath, fileName);

            _excelDocumentService = _excelService.CreateDocument(_fullPath, Thread.CurrentThread.CurrentCulture);

            _excelDocumentService.AddWorkbook();
            AddWorkSheet(_sheetname, numberOfColumns);
        }

        public void AddRow(LanguageExportValue[] data)
        {            
            var cells = new List<ExcelCell>();
            for (var i = 0; i < data.Length; i++)
            {
                // Values starting with an apostrophe get one more in front, so "'abc" is written
                // as "''abc"; other values pass unchanged. A null Value throws here.
                var value = data[i].Value.StartsWith("'") ? "'" + data[i].Value : data[i].Value;
                // Each cell is text and is editable only when its export value says so.
                cells.Add(new ExcelCell { CellType = CellValueType.TEXT, Value = value, AllowEditing = data[i].IsEditable});
            }

            _excelDocumentService.AddWorksheetDataRow(cells);
        }

        public byte[] CompleteDocument(string protectionPassword)
        {
            // Save doc
            _excelDocumentService.Save(protectionPassword);
            // Close doc
            _excelDocumentService.Dispose();
            _excelDocumentService = null;

            // The file is read only after the document has been saved and disposed, and is then
            // deleted so no copy stays in the directory.
            byte[] result = File.ReadAllBytes(_fullPath);

            File.Delete(_fullPath);

            return result;
        }

        private void AddWorkSheet(string name, int numberOfColumns)
        {
            _excelDocumentService.AddWorksheet(name);
            for (var i = 0; i < numberOfColumns; i += 1)
            {
                _excelDocumentService.AddWorksheetColumn(i, CellValueType.TEXT);
            }
        }

        /// <summary>
        /// Rows are yielded lazily, so the document is opened when enumeration starts and closed
        /// when it ends or is abandoned; the stream must stay open until then. Only the first
        /// worksheet part and its first SheetData are read.
        /// </summary>
        public IEnumerable<string[]> GetRows(Stream stream)
        {
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                var workbookPart = document.WorkbookPart;
                var worksheetPart = workbookPart.WorksheetParts.First();
                var sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();
                var stringTable = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault()?.SharedStringTable;

                foreach (Row row in sheetData.Elements<Row>())
                {
                    var rowData = new List<string>();
                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        // Shared-string cells hold an index into the shared string table, so "3"
                        // picks the fourth string; other cells give their raw value text, and
                        // cells without a value give an empty string. Cells absent from the file
                        // produce no entry, so a row array can be shorter than the sheet is wide.
                        string dataValue = cell.DataType != null && cell.DataType.Value == CellValues.SharedString
                                               ? stringTable.ElementAt(int.Parse(cell.InnerText, CultureInfo.InvariantCulture)).InnerText
                                               : cell.CellValue != null ? cell.CellValue.Text : string.Empty;
                        rowData.Add(dataValue);
                    }
                    yield return rowData.ToArray();
                }
            }
        }
    }
}
