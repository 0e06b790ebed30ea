/*
 * Builds a single-sheet Excel file on disk through the excel services and reads rows back from an
 * uploaded workbook. Writing is stateful: CreateDocument opens a document at a new path and keeps
 * it in fields, AddRow appends rows to it, and CompleteDocument saves and disposes it, reads the
 * bytes and deletes the file. Calls must therefore come in that order, and one instance builds one
 * document at a time. GetRows does not use that state and returns each row of the first worksheet
 * as an array of cell strings.
 */
using RENBEBEX.BOL.Interfaces.Services.Exports;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.PrinoNex.Interfaces.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;
using System;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using RENBEBEX.BOL.Domain.Exports;

namespace RENBEBEX.PrinoNex.Managers.Locales
{
    public class LanguageFileManager : ILanguageFileManager
    {
        #region Constants

        private const string _sheetname = "Sheet1";

        #endregion

        #region Fields

        private readonly IExcelService _excelService;
        private readonly IWebExcelDirectoryService _webExcelDirectoryService;
        /// <summary>
        /// Set by CreateDocument and cleared by CompleteDocument, so AddRow only works between
        /// those two calls.
        /// </summary>
        private IExcelDocumentService _excelDocumentService;
        private string _fullPath;
        #endregion

        #region Constructors

        public LanguageFileManager(IExcelService excelService, IWebExcelDirectoryService webExcelDirectoryService)
        {
            _excelService = excelService;
            _webExcelDirectoryService = webExcelDirectoryService;
        }

        #endregion

        #region Public Methods

        public void CreateDocument(int numberOfColumns)
        {
            // A new GUID name per document keeps separate exports from sharing a file in the
            // directory given by FilePath.
            var fileName = $"{Guid.NewGuid()}.xlsx";
            _fullPath = Path.Combine(_webExcelDirectoryService.FilePath, fileName);
            
            _excelDocumentService = _excelService.CreateDocument(_fullPath, Thread.CurrentThread.CurrentCulture);
            _excelDocumentService.AddWorkbook();
            AddWorkSheet(_sheetname, numberOfColumns);
            
        }

        public void AddRow(LanguageExportValue[] data)
        {
            List<ExcelCell> excelCells = [];

            for (int count = 0; count < data.Length; count++)
            {
                // A value that starts with an apostrophe gets one more in front, so "'abc" is
                // written as "''abc"; other values pass unchanged.
                string dataValue = data[count].Value.StartsWith("'") ? "'" + data[count].Value : data[count].Value;
                // Editable cells are unlocked and use the colour fill; all other cells use the
                // Password fill.
                excelCells.Add(new ExcelCell { CellType = CellValueType.Text, Value = dataValue, AllowEditing = data[count].IsEditable, Fill = data[count].IsEditable ? CellFillType.Colour : CellFillType.Password});
            }

            _excelDocumentService.AddWorksheetDataRow(excelCells);
            
        }

        public byte[] CompleteDocument(string protectionPassword)
        {
            _excelDocumentService.Save(protectionPassword);
            _excelDocumentService.Dispose();
            _excelDocumentService = null;
            
            // The bytes are read only after Save and Dispose, so the finished file is on disk; the
            // file is then deleted and only the returned bytes remain.
            byte[] fileContent = File.ReadAllBytes(_fullPath);
            File.Delete(_fullPath);
            return fileContent;
        }

        /// <summary>
        /// Runs lazily: the document opens on the first enumeration and closes when enumeration
        /// finishes or is abandoned, so the stream must stay open until then.
        /// </summary>
        public IEnumerable<string[]> GetRows(Stream stream)
        {
            // Open the spreadsheet document for read-only access.
            using (var document = SpreadsheetDocument.Open(stream, false))
            {
                // Retrieve a reference to the workbook part.
                WorkbookPart? wbPart = document.WorkbookPart;
                
                // Get the first sheet.
                var worksheetPart = wbPart.WorksheetParts.First();
                // Only the first worksheet and its first SheetData are read; any other sheets are
                // ignored.
                var sheetData = worksheetPart.Worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.SheetData>().First();
                var sharedStringsPart = wbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                var stringTable = sharedStringsPart?.SharedStringTable;

                foreach (DocumentFormat.OpenXml.Spreadsheet.Row row in sheetData.Elements<DocumentFormat.OpenXml.Spreadsheet.Row>())
                {
                    var cellValues = new List<string>();
                    foreach (DocumentFormat.OpenXml.Spreadsheet.Cell cell in row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                    {
                        // A shared-string cell holds an index into the shared string table, so
                        // InnerText "3" yields the fourth string; other cells use their stored
                        // value text, or empty when there is none. Cells are taken in document
                        // order without their column references, so a cell the file omits takes no
                        // slot in the array.
                        var cellValue = cell.DataType != null && cell.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString
                            ? stringTable.ElementAt(int.Parse(cell.InnerText, CultureInfo.InvariantCulture)).InnerText
                            : cell.CellValue != null ? cell.CellValue.Text : string.Empty;
                        cellValues.Add(cellValue);
                    }
                    yield return cellValues.ToArray();
                }
            }
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Adds the named sheet, then one non-editable text column for each requested column.
        /// </summary>
        private void AddWorkSheet(string name, int numberOfColumns)
        {
            _excelDocumentService.AddWorksheet(name);

            for (int count = 0; count < numberOfColumns; count++)
            {
                _excelDocumentService.AddWorksheetColumn(count, CellValueType.Text, false);
            }
        }
        #endregion
    }
}
