using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Services.Objects
{
    /// <summary>
    /// The spreadsheet of an object import. The template starts with notes rows (heading, the culture
    /// in B2, notes), then one empty row, the header row (the columns of ObjectImportSamplePointFileColumn
    /// or ObjectImportVariableFileColumn, then one column per active user-defined field, headed by its
    /// name) and the data rows. Reading takes the first worksheet: the header is the first row with text
    /// in every fixed column, and the rows before it are notes.
    /// </summary>
    public class ObjectImportFileService : IObjectImportFileService
    {
        #region Fields

        private const int _cultureRowNumber = 2;

        private readonly IExcelService _excelService;
        private readonly IWebExcelDirectoryService _webExcelDirectoryService;
        private readonly IExcelReferenceService _excelReferenceService;
        private readonly ITranslationService _translationService;
        private readonly IUserDefinedFieldManager _userDefinedFieldManager;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly ISamplePointTypeRepository _samplePointTypeRepository;
        private readonly IContactRepository _contactRepository;
        private readonly IVariableRepository _variableRepository;
        private readonly IVariableTypeRepository _variableTypeRepository;

        #endregion Fields

        #region Constructors

        public ObjectImportFileService(IExcelService excelService, IWebExcelDirectoryService webExcelDirectoryService, IExcelReferenceService excelReferenceService, ITranslationService translationService, IUserDefinedFieldManager userDefinedFieldManager, ISamplePointRepository samplePointRepository, ISamplePointTypeRepository samplePointTypeRepository, IContactRepository contactRepository, IVariableRepository variableRepository, IVariableTypeRepository variableTypeRepository)
        {
            _excelService = excelService;
            _webExcelDirectoryService = webExcelDirectoryService;
            _excelReferenceService = excelReferenceService;
            _translationService = translationService;
            _userDefinedFieldManager = userDefinedFieldManager;
            _samplePointRepository = samplePointRepository;
            _samplePointTypeRepository = samplePointTypeRepository;
            _contactRepository = contactRepository;
            _variableRepository = variableRepository;
            _variableTypeRepository = variableTypeRepository;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Any object type other than SamplePoint gets the variable template, as the import manager
        /// reads it. The culture written in B2 is the current one; the import reads typed numbers and
        /// variable type names in it.
        /// </summary>
        public async Task<byte[]> GetExportFileAsync(ObjectType objectType, bool isPopulated)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            bool isSamplePoint = objectType == ObjectType.SamplePoint;
            List<KeyValuePair<int, string>> udfs = (await _userDefinedFieldManager.GetActiveAsync(isSamplePoint ? ObjectType.SamplePoint : ObjectType.Variable).ConfigureAwait(false)).ToList();

            List<List<ExcelCell>> rows =
            [
                [new ExcelCell { Value = _translationService.GetTranslation(isSamplePoint ? "ObjectImporterSamplePointNotesHeading" : "ObjectImporterVariableNotesHeading"), IsBold = true }],
                [new ExcelCell { Value = _translationService.GetTranslation("ObjectImporterSystemCulture") }, new ExcelCell { Value = culture.Name }],
                [new ExcelCell { Value = _translationService.GetTranslation("ObjectImporterUserCultureNote") }]
            ];

            List<CellValueType> columnTypes;
            if (isSamplePoint)
            {
                // The id and the six coordinates are numbers; the other columns are text.
                columnTypes = Enum.GetValues<ObjectImportSamplePointFileColumn>()
                    .Select(x => x == ObjectImportSamplePointFileColumn.SamplePointId || (x >= ObjectImportSamplePointFileColumn.MainLocX && x <= ObjectImportSamplePointFileColumn.SecLocZ) ? CellValueType.Numeric : CellValueType.Text)
                    .Concat(udfs.Select(_ => CellValueType.Text)).ToList();
                rows.Add([]);
                rows.Add(GetHeaderRow(Enum.GetValues<ObjectImportSamplePointFileColumn>().Select(x => x.ToString()), udfs));
                if (isPopulated)
                {
                    rows.AddRange(await GetSamplePointRowsAsync(udfs, columnTypes).ConfigureAwait(false));
                }
            }
            else
            {
                columnTypes = Enum.GetValues<ObjectImportVariableFileColumn>()
                    .Select(x => x == ObjectImportVariableFileColumn.VariableId || (x >= ObjectImportVariableFileColumn.LessThanMultiplier && x <= ObjectImportVariableFileColumn.PhysicalMax) || x == ObjectImportVariableFileColumn.DecimalPlaces ? CellValueType.Numeric : CellValueType.Text)
                    .Concat(udfs.Select(_ => CellValueType.Text)).ToList();
                // The type names are the ones the import matches, translated into the culture in B2; they
                // go in one cell, so no notes row fills the fixed columns the header is found by.
                Dictionary<int, string> variableTypes = _variableTypeRepository.GetAllVariableTypes().ToDictionary(x => x.TypeId, x => _translationService.GetTranslation(x.Type, true, culture));
                rows.Add([new ExcelCell { Value = _translationService.GetTranslation("ObjectImporterVariableColourFormatNote") }]);
                rows.Add([new ExcelCell { Value = _translationService.GetTranslation("ObjectImporterVariableTypeMustBeOneOfTheFollowing") }, new ExcelCell { Value = string.Join(", ", variableTypes.Values) }]);
                rows.Add([]);
                rows.Add(GetHeaderRow(Enum.GetValues<ObjectImportVariableFileColumn>().Select(x => x.ToString()), udfs));
                if (isPopulated)
                {
                    rows.AddRange(await GetVariableRowsAsync(udfs, variableTypes, columnTypes).ConfigureAwait(false));
                }
            }

            return WriteDocument(isSamplePoint ? _translationService.GetTranslation("SamplePoints") : _translationService.GetTranslation("Variables"), columnTypes, rows, culture);
        }

        public ObjectImportData GetSamplePointImportData(EmbeddedFile file)
        {
            return GetImportData(file, Enum.GetValues<ObjectImportSamplePointFileColumn>().Length);
        }

        public ObjectImportData GetVariableImportData(EmbeddedFile file)
        {
            return GetImportData(file, Enum.GetValues<ObjectImportVariableFileColumn>().Length);
        }

        private List<ExcelCell> GetHeaderRow(IEnumerable<string> columnNames, IEnumerable<KeyValuePair<int, string>> udfs)
        {
            // The user-defined field columns are headed by the field name itself, which the import
            // manager matches exactly.
            return columnNames.Select(x => _translationService.GetTranslation(x))
                .Concat(udfs.Select(x => x.Value))
                .Select(x => new ExcelCell { Value = x, IsBold = true, Fill = CellFillType.HeaderText }).ToList();
        }

        private async Task<IEnumerable<List<ExcelCell>>> GetSamplePointRowsAsync(IEnumerable<KeyValuePair<int, string>> udfs, IList<CellValueType> columnTypes)
        {
            Dictionary<int, string> types = (await _samplePointTypeRepository.GetAllAsync().ConfigureAwait(false)).ToDictionary(x => x.Id, x => x.Name);
            Dictionary<int, string> contacts = (await _contactRepository.GetAllContactsAsync().ConfigureAwait(false)).ToDictionary(x => x.Id, x => x.Name);
            var samplePoints = await _samplePointRepository.GetAllAsync().ConfigureAwait(false);

            return samplePoints.Select(x => new List<object>
            {
                x.Id, x.Site?.LongName, x.LongName, x.ShortName, x.MainLocX, x.MainLocY, x.MainLocZ, x.SecLocX, x.SecLocY, x.SecLocZ,
                x.SamplePointTypeId.HasValue ? types.GetValueOrDefault(x.SamplePointTypeId.Value) : null, x.Comment,
                x.ContactId.HasValue ? contacts.GetValueOrDefault(x.ContactId.Value) : null, x.Projection, x.Datum, x.FieldInstruction
            }
            .Concat(udfs.Select(u => x.UserDefinedValues.FirstOrDefault(v => v.Key == u.Key).Value))
            .Select((v, i) => new ExcelCell { Value = v, CellType = columnTypes[i] }).ToList());
        }

        private async Task<IEnumerable<List<ExcelCell>>> GetVariableRowsAsync(IEnumerable<KeyValuePair<int, string>> udfs, Dictionary<int, string> variableTypes, IList<CellValueType> columnTypes)
        {
            var variables = await _variableRepository.GetAllVariablesAsync().ConfigureAwait(false) ?? [];

            return variables.Select(x => new List<object>
            {
                x.Id, x.LongName, x.ShortName, x.LessThanMultiplier, x.PhysicalMin, x.PhysicalMax, x.Unit, x.DecimalPlaces,
                x.Comment, x.CASNumber, variableTypes.GetValueOrDefault(x.VariableTypeId), x.Colour, x.FieldInstruction
            }
            .Concat(udfs.Select(u => x.UserDefinedValues.FirstOrDefault(v => v.Key == u.Key).Value))
            .Select((v, i) => new ExcelCell { Value = v, CellType = columnTypes[i] }).ToList());
        }

        /// <summary>
        /// The workbook is written to a new file in the web Excel folder, read back and deleted.
        /// </summary>
        private byte[] WriteDocument(string sheetName, IList<CellValueType> columnTypes, IEnumerable<List<ExcelCell>> rows, CultureInfo culture)
        {
            string fullPath = Path.Combine(_webExcelDirectoryService.FilePath, $"{Guid.NewGuid()}.xlsx");
            using (IExcelDocumentService document = _excelService.CreateDocument(fullPath, culture))
            {
                document.AddWorkbook();
                document.AddWorksheet(sheetName);
                for (int column = 0; column < columnTypes.Count; column++)
                {
                    document.AddWorksheetColumn(column + 1, columnTypes[column]);
                }

                foreach (List<ExcelCell> row in rows)
                {
                    document.AddWorksheetDataRow(row);
                }

                document.Save();
            }

            byte[] content = File.ReadAllBytes(fullPath);
            File.Delete(fullPath);
            return content;
        }

        /// <summary>
        /// Each row is read by cell reference, so a cell the file leaves out is an empty cell in its
        /// place, and every row holds at least as many cells as the header and the fixed columns.
        /// Text cells (shared, inline or formula strings) are Text; the others are Numeric with the
        /// invariant text the file stores. An empty cell has a null value.
        /// </summary>
        private ObjectImportData GetImportData(EmbeddedFile file, int numberOfColumns)
        {
            ObjectImportData importData = new();
            List<(int RowNumber, List<ExcelCell> Cells)> rows = [];

            using (MemoryStream stream = new(file.File))
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().First();
                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                SharedStringTable stringTable = workbookPart.SharedStringTablePart?.SharedStringTable;

                int rowNumber = 0;
                foreach (Row row in worksheetPart.Worksheet.Descendants<Row>())
                {
                    rowNumber = row.RowIndex != null ? (int)row.RowIndex.Value : rowNumber + 1;
                    List<ExcelCell> cells = [];
                    foreach (Cell cell in row.Elements<Cell>())
                    {
                        int column = cell.CellReference != null
                            ? _excelReferenceService.ToColumnIndex(_excelReferenceService.GetColumnValue(cell.CellReference.Value)).GetValueOrDefault()
                            : cells.Count;
                        while (cells.Count < column)
                        {
                            cells.Add(new ExcelCell());
                        }

                        cells.Add(ReadCell(cell, stringTable));
                    }

                    rows.Add((rowNumber, cells));
                }
            }

            int headerIndex = rows.FindIndex(x => x.Cells.Count >= numberOfColumns && x.Cells.Take(numberOfColumns).All(c => !string.IsNullOrWhiteSpace((string)c.Value)));
            if (headerIndex < 0)
            {
                return importData;
            }

            // The rows before the header are notes; B2 holds the culture the template was made in.
            var cultureRow = rows.Take(headerIndex).FirstOrDefault(x => x.RowNumber == _cultureRowNumber);
            string cultureName = (string)cultureRow.Cells?.ElementAtOrDefault(1)?.Value;
            if (!string.IsNullOrWhiteSpace(cultureName))
            {
                try
                {
                    importData.UserCulture = CultureInfo.GetCultureInfo(cultureName.Trim());
                }
                catch (CultureNotFoundException)
                {
                    // An unknown name leaves the invariant culture.
                }
            }

            // The first data row is reported as the row after the header.
            importData.RowOffset = rows[headerIndex].RowNumber;
            int width = Math.Max(numberOfColumns, rows[headerIndex].Cells.Count);
            foreach (var row in rows.Skip(headerIndex))
            {
                while (row.Cells.Count < width)
                {
                    row.Cells.Add(new ExcelCell());
                }

                importData.Rows.Add(row.Cells);
            }

            return importData;
        }

        private static ExcelCell ReadCell(Cell cell, SharedStringTable stringTable)
        {
            CellValues? dataType = cell.DataType?.Value;
            string text;
            if (dataType == CellValues.SharedString)
            {
                text = stringTable?.ElementAt(int.Parse(cell.CellValue.Text, CultureInfo.InvariantCulture)).InnerText;
            }
            else if (dataType == CellValues.InlineString)
            {
                text = cell.InlineString?.InnerText;
            }
            else
            {
                text = cell.CellValue?.Text;
            }

            bool isText = dataType == CellValues.SharedString || dataType == CellValues.InlineString || dataType == CellValues.String;
            return new ExcelCell
            {
                CellType = isText ? CellValueType.Text : CellValueType.Numeric,
                Value = string.IsNullOrEmpty(text) ? null : text
            };
        }

        #endregion Methods
    }
}
