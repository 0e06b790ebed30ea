/*
 * Converts a factor's grid of per-location values by date to and from an Excel workbook. Import
 * opens an uploaded spreadsheet, turns each data row into a FactorGridRow and checks it against
 * the stored grid. If every row passes, it replaces the grid's rows through the factor manager.
 * Export writes a header row and one value row per location into a temporary file, then returns
 * the file's bytes. The export steps share the document service and temporary path held in
 * instance fields, so CreateDocument must run first and CompleteDocument last.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Managers.Calculations
{
    public class FactorGridFileManager : IFactorGridFileManager
    {
        private const string _sheetname = "Sheet1";
        private const string _protectionPassword = "<sheet-protection-password>";
        private readonly IExcelService _excelService;
        private readonly IWebExcelDirectoryService _webExcelDirectoryService;
        private readonly IFactorManager _factorManager;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Holds the open export document between CreateDocument and CompleteDocument; it is null
        /// at other times, and the null-conditional calls then do nothing.
        /// </summary>
        private IExcelDocumentService _excelDocumentService;
        /// <summary>
        /// Temporary file path set by CreateDocument and used by CompleteDocument to read the
        /// finished workbook back and delete it.
        /// </summary>
        private string _fullPath = string.Empty;

        public FactorGridFileManager(IExcelService excelService, IWebExcelDirectoryService webExcelDirectoryService, IFactorManager factorManager, ITranslationService translationService)
        {
            _excelService = excelService;
            _webExcelDirectoryService = webExcelDirectoryService;
            _factorManager = factorManager;
            _translationService = translationService;
        }

        public async Task<FactorGridImportResponse> ImportAsync(int factorId, Stream fileStream)
        {
            // When no grid is returned, the method skips all parsing and returns Success = false
            // with an empty Errors list.
            FactorGrid factorGrid = await _factorManager.GetGridAsync(factorId).ConfigureAwait(false);

            FactorGridImportResponse result = new FactorGridImportResponse() { Success = true };
            if (factorGrid != null)
            {
                // The allowed ObjectIds are captured before Rows is cleared, because the cleared
                // rows are the only record of which locations the grid may contain.
                int[] existingObjectIds = factorGrid.Rows
                    .Select(r => r.ObjectId)
                    .ToArray();
                // Rows is rebuilt only from the file, so any location missing from the upload is
                // dropped from the grid. Duplicate ObjectIds in the file are all kept.
                factorGrid.Rows.Clear();

                try
                {
                    // GetRows is a lazy iterator, so the file is opened and the merged-cell check
                    // runs inside this try. Its FactorGridException is therefore caught below.
                    foreach (FactorGridRow row in GetRows(fileStream, factorGrid.Dates))
                    {
                        // GetRows adds no cells when a row's cell count differs from dates + 2.
                        // Such a row lands here with zero cells, and the loop stops at the first
                        // one. Breaking out also disposes the iterator, which closes the
                        // spreadsheet.
                        if (row.Cells.Count != factorGrid.Dates.Count)
                        {
                            result.Success = false;
                            result.Errors.Add(new FactorGridImportErrorResponse()
                            {
                                MessageResourceKey = "FactorGridImportUnexpectedNumberOfDateColumns",
                                Detail = string.Empty
                            });
                            break;
                        }

                        // Rows with an unknown location or a non-numeric value are reported, and
                        // the loop moves on, so one import can collect several errors.
                        if (!existingObjectIds.Contains(row.ObjectId))
                        {
                            result.Success = false;
                            result.Errors.Add(new FactorGridImportErrorResponse()
                            {
                                MessageResourceKey = "FactorGridImportUnexpectedLocation",
                                Detail = row.Name
                            });
                        }
                        else if (row.Cells.Any(c => c.Value.Error == CellValueError.MustBeNumeric))
                        {
                            result.Success = false;
                            result.Errors.Add(new FactorGridImportErrorResponse()
                            {
                                MessageResourceKey = "FactorGridImportValueMustBeNumeric",
                                Detail = row.Name
                            });
                        }
                        else
                        {
                            factorGrid.Rows.Add(row);
                        }
                    }
                }
                catch (FactorGridException ex)
                {
                    result.Success = false;
                    result.Errors.Add(new FactorGridImportErrorResponse()
                    {
                        MessageResourceKey = ex.Message,
                        Detail = string.Empty
                    });
                }

                // The grid is saved only if no error was recorded. A partially rebuilt Rows list
                // is never persisted.
                if (result.Success)
                {
                    await _factorManager.UpdateGridAsync(factorGrid).ConfigureAwait(false);
                }

                return result;
            }

            return new FactorGridImportResponse()
            {
                Success = false
            };
        }

        public async Task<byte[]> ExportAsync(Factor factor)
        {
            FactorGrid factorGrid = await _factorManager.GetGridAsync(factor.Id).ConfigureAwait(false);

            if (factorGrid != null)
            {
                // The value column count is taken from the first row, so the grid must have at
                // least one row. Dates are sorted so the header and each row use the same column
                // order.
                int numberOfValueColumns = factorGrid.Rows.First().Cells.Count;
                var orderedDates = factorGrid.Dates.OrderBy(d => d);

                CreateDocument(numberOfValueColumns);
                AddHeaderRow(factor.ObjectType, orderedDates);

                foreach (FactorGridRow row in factorGrid.Rows)
                {
                    List<KeyValuePair<DateTime, FactorGridCell>> cells = new List<KeyValuePair<DateTime, FactorGridCell>>();
                    foreach (DateTime date in orderedDates)
                    {
                        // A row with no cell for a date yields the default KeyValuePair, whose Key
                        // is DateTime.MinValue. An empty, error-free cell then fills that column,
                        // so every row has one cell per header date.
                        var cell = row.Cells.FirstOrDefault(c => c.Key == date);
                        if (cell.Key == DateTime.MinValue)
                        {
                            cell = new KeyValuePair<DateTime, FactorGridCell>(date, new FactorGridCell()
                            {
                                CellValue = null,
                                Error = CellValueError.None
                            });
                        }
                        cells.Add(cell);
                    }
                    AddValueRow(row.ObjectId, row.Name, cells);
                }

                // The constant password is passed to Save through CompleteDocument.
                return CompleteDocument(_protectionPassword);
            }

            return null;
        }

        private void CreateDocument(int numberOfValueColumns)
        {
            // A GUID file name keeps each export's temporary workbook under the web Excel
            // directory separate from the others.
            string fileName = Guid.NewGuid().ToString() + ".xlsx";
            _fullPath = Path.Combine(_webExcelDirectoryService.FilePath, fileName);

            // The document is created with the current thread's culture.
            _excelDocumentService = _excelService.CreateDocument(_fullPath, Thread.CurrentThread.CurrentCulture);
            _excelDocumentService.AddWorkbook();

            AddWorkSheet(_sheetname, numberOfValueColumns);
        }

        /// <summary>
        /// Writes the non-editable header: an "ID" column, a translated location-type column, then
        /// one date-typed cell per date in the given order.
        /// </summary>
        private void AddHeaderRow(LocationObjectType locationObjectType, IEnumerable<DateTime> dates)
        {
            List<ExcelCell> headerRow = new List<ExcelCell>()
            {
                new ExcelCell()
                {
                    CellType = CellValueType.Text,
                    Value = "ID",
                    AllowEditing = false,
                    Fill = CellFillType.HeaderText
                },
                new ExcelCell()
                {
                    CellType = CellValueType.Text,
                    Value = GetLocationHeader(locationObjectType),
                    AllowEditing = false,
                    Fill = CellFillType.HeaderText
                }
            };

            foreach (DateTime date in dates)
            {
                headerRow.Add(new ExcelCell()
                {
                    CellType = CellValueType.Date,
                    Value = date,
                    AllowEditing = false,
                    Fill = CellFillType.HeaderText
                });
            }

            _excelDocumentService?.AddWorksheetDataRow(headerRow);
        }

        /// <summary>
        /// Writes one location row: the id and name are locked, with header fill, and each value
        /// cell is numeric and editable. A null CellValue produces an empty editable cell.
        /// </summary>
        private void AddValueRow(
            int objectId,
            string name,
            IEnumerable<KeyValuePair<DateTime, FactorGridCell>> cells)
        {
            List<ExcelCell> headerRow = new List<ExcelCell>()
            {
                new ExcelCell()
                {
                    CellType = CellValueType.Numeric,
                    Value = objectId,
                    AllowEditing = false,
                    Fill = CellFillType.HeaderText
                },
                new ExcelCell()
                {
                    CellType = CellValueType.Text,
                    Value = name,
                    AllowEditing = false,
                    Fill = CellFillType.HeaderText
                }
            };

            foreach (KeyValuePair<DateTime, FactorGridCell> cell in cells)
            {
                headerRow.Add(new ExcelCell()
                {
                    CellType = CellValueType.Numeric,
                    Value = cell.Value.CellValue,
                    AllowEditing = true
                });
            }

            _excelDocumentService?.AddWorksheetDataRow(headerRow);
        }

        /// <summary>
        /// The document is saved and disposed before the file is read, so the bytes returned are
        /// the completed workbook. The temporary file is deleted before returning.
        /// </summary>
        private byte[] CompleteDocument(string protectionPassword)
        {
            _excelDocumentService?.Save(protectionPassword);
            _excelDocumentService?.Dispose();
            _excelDocumentService = null;

            byte[] output = File.ReadAllBytes(_fullPath);
            File.Delete(_fullPath);

            return output;
        }

        /// <summary>
        /// Reads only the first worksheet and skips its first row, which is the header. Cells are
        /// matched by their position among the row's Cell elements, not by cell reference. A row
        /// whose XML leaves out empty cells therefore has fewer elements and gets no value cells.
        /// </summary>
        private IEnumerable<FactorGridRow> GetRows(Stream stream, IEnumerable<DateTime> dates)
        {
            using (SpreadsheetDocument spreadSheetFile = SpreadsheetDocument.Open(stream, false))
            {
                WorkbookPart workbookPart = spreadSheetFile.WorkbookPart;
                WorksheetPart worksheetPart = workbookPart.WorksheetParts.First();
                SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();

                // A workbook with no shared string part leaves stringTable null.
                SharedStringTablePart stringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                SharedStringTable stringTable = stringTablePart?.SharedStringTable;

                // Check for merged cells
                if (worksheetPart.Worksheet.Descendants<MergeCell>().Any())
                {
                    throw new FactorGridException("FactorGridImportNoMergedCells");
                }

                foreach (Row row in sheetData.Elements<Row>().Skip(1))
                {
                    // Column A holds the ObjectId and column B the name. An empty or non-numeric
                    // id becomes 0 through GetValueOrDefault, and a fractional id is truncated by
                    // the cast, for example 12.9 becomes 12.
                    Cell locationCell = row.Elements<Cell>().First();
                    Cell nameCell = row.Elements<Cell>().ElementAt(1);

                    FactorGridRow factorGridrow = new FactorGridRow()
                    {
                        ObjectId = (int)GetCellValueInt(locationCell, stringTable).CellValue.GetValueOrDefault(),
                        Name = GetCellValueString(nameCell, stringTable)
                    };

                    int numberOfOtherCells = row.Elements<Cell>().Count();
                    int numberOfDateCells = dates.Count();
                    if (numberOfOtherCells == (numberOfDateCells + 2))
                    {
                        for (int i = 0; i < numberOfDateCells; i++)
                        {
                            Cell valueCell = row.Elements<Cell>().ElementAt(i + 2);
                            // The value in column i + 2 is paired with the i-th date in ascending
                            // date order, matching the exported header columns.
                            factorGridrow.Cells.Add(new KeyValuePair<DateTime, FactorGridCell>(dates.OrderBy(d => d).ElementAt(i), GetCellValueDouble(valueCell, stringTable)));
                        }
                    }

                    yield return factorGridrow;
                }
            }
        }

        /// <summary>
        /// Non-shared-string cells return their raw text, or an empty string when they have no
        /// value. Shared-string cells hold an index into the table, parsed with the invariant
        /// culture.
        /// </summary>
        private string GetCellValueString(Cell cell, SharedStringTable stringTable)
        {
            if (cell.DataType == null || cell.DataType.Value != CellValues.SharedString)
            {
                return cell.CellValue == null ? string.Empty : cell.CellValue.Text;
            }

            int index = int.Parse(cell.InnerText, CultureInfo.InvariantCulture);
            return stringTable.ElementAt(index).InnerText;
        }

        /// <summary>
        /// Delegates to the double parser; the caller does the integer conversion.
        /// </summary>
        private FactorGridCell GetCellValueInt(Cell cell, SharedStringTable stringTable)
        {
            return GetCellValueDouble(cell, stringTable);
        }

        /// <summary>
        /// Reads a numeric cell. A missing cell or value gives an empty cell with no error.
        /// </summary>
        private FactorGridCell GetCellValueDouble(Cell cell, SharedStringTable stringTable)
        {
            if (cell == null || cell.CellValue == null)
            {
                return new FactorGridCell()
                {
                    CellValue = null,
                    Error = CellValueError.None
                };
            }

            // A text cell, stored as a shared string, must parse as a number with the invariant
            // culture. For example, "1.5" gives 1.5, while "abc" gives MustBeNumeric, which
            // ImportAsync reports for the row.
            if (cell.DataType?.Value == CellValues.SharedString)
            {
                string cellValueString = GetCellValueString(cell, stringTable);
                if (double.TryParse(cellValueString, NumberStyles.Any, CultureInfo.InvariantCulture, out double cellValueDouble))
                {
                    return new FactorGridCell()
                    {
                        CellValue = cellValueDouble,
                        Error = CellValueError.None
                    };
                }
                else
                {
                    return new FactorGridCell()
                    {
                        CellValue = null,
                        Error = CellValueError.MustBeNumeric
                    };
                }
            }

            // Non-shared-string values are parsed with the invariant culture, since the stored
            // value text is culture-neutral.
            if (double.TryParse(cell.CellValue.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double cellValue))
            {
                return new FactorGridCell()
                {
                    CellValue = cellValue,
                    Error = CellValueError.None
                };
            }
            
            // cannot parse to numeric - just return empty cell
            return new FactorGridCell()
            {
                CellValue = null,
                Error = CellValueError.None
            };
        }

        /// <summary>
        /// Column 1 is numeric and column 2 is text. Numeric columns are then added from index 3 up
        /// to, but not including, numberOfValueColumns.
        /// </summary>
        private void AddWorkSheet(string name, int numberOfValueColumns)
        {
            _excelDocumentService?.AddWorksheet(name);
            _excelDocumentService?.AddWorksheetColumn(1, CellValueType.Numeric, true);
            _excelDocumentService?.AddWorksheetColumn(2, CellValueType.Text, false);
            for (int i = 3; i < numberOfValueColumns; i++)
            {
                _excelDocumentService?.AddWorksheetColumn(i, CellValueType.Numeric, false);
            }
        }

        /// <summary>
        /// Maps the location type to a translated header. Any type not listed falls back to the
        /// "AllLocations" translation.
        /// </summary>
        private string GetLocationHeader(LocationObjectType locationObjectType)
        {
            switch (locationObjectType)
            {
                case LocationObjectType.SamplePoint:
                    return _translationService.GetTranslation("SamplePoint");
                case LocationObjectType.Site:
                    return _translationService.GetTranslation("Site");
                case LocationObjectType.SamplePointGroup:
                    return _translationService.GetTranslation("SamplePointGroup");
                default:
                    return _translationService.GetTranslation("AllLocations");
            }
        }
    }
}
