using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Writes the workbook to a temporary file in the web Excel directory, copies it to the output
/// stream on completion and then deletes it. An instance holds the state of one export, so it is
/// not shared between exports.
/// </summary>
public class ExcelFormatter : IFormatter
{
    protected const string SheetNameColumn = "sheetname";
    
    private readonly IWebExcelDirectoryService _webExcelDirectoryService;
    private readonly IExcelService _excelService;
    private readonly ITranslationService _translationService;

    private ExportConfiguration _configuration;
    /// <summary>
    /// Cell comments are buffered here and written when the next worksheet is added or on
    /// completion, so they land on the sheet that was current when they were recorded.
    /// </summary>
    private Dictionary<string, string> _comments = new Dictionary<string, string>();
    private string _fullPath;
    
    protected int NumberOfSheetsAdded { get; set; }
    protected IExcelDocumentService ExcelDocumentService { get; set; }
    protected string LastSheetname { get; set; } = string.Empty;

    public ExcelFormatter(IWebExcelDirectoryService webExcelDirectoryService, IExcelService excelService, ITranslationService translationService)
    {
        _webExcelDirectoryService = webExcelDirectoryService;
        _excelService = excelService;
        _translationService = translationService;
    }
    
    public void SetAuthor(string name)
    {
        ExcelDocumentService.SetAuthor(name);
    }
    
    /// <summary>
    /// Handler for beginning to export data.
    /// </summary>
    /// <param name="configuration"></param>
    /// <param name="arguments">Not used</param>
    public void ExportStart(ExportConfiguration configuration, object[] arguments)
    {
       _configuration = configuration;
       // A GUID file name lets exports running at the same time in the same directory avoid
       // overwriting each other.
       string filename = System.Guid.NewGuid().ToString() + ".xlsx";
       _fullPath = Path.Combine(_webExcelDirectoryService.FilePath, filename);
       // The configured culture wins and the system culture is the fallback. The same rule is used
       // for every parse and format below.
       ExcelDocumentService = _excelService.CreateDocument(_fullPath,  configuration.CultureInfo ?? configuration.SystemCultureInfo);
       ExcelDocumentService.AddWorkbook();
    }

    public void ExportComplete(Stream outputStream)
    {
        // Comments are flushed before saving so they attach to the last worksheet.
        if (_comments.Count > 0)
        {
            ExcelDocumentService.AddComments(_comments);
            _comments.Clear();
        }
        
        // Save and dispose before reading the file back, so the bytes read are the complete saved
        // workbook.
        ExcelDocumentService.Save();
        ExcelDocumentService.Dispose();
        ExcelDocumentService = null;
        // Resetting here lets the same instance begin another export with ExportStart.
        NumberOfSheetsAdded = 0;
        
        byte[] fileBytes = File.ReadAllBytes(_fullPath);
    
        outputStream.WriteAsync(fileBytes, 0, fileBytes.Length).GetAwaiter().GetResult();
        // The temporary file is removed only after its bytes have been written to the output
        // stream.
        File.Delete(_fullPath);
        
    }

    public void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns,bool includeHeader)
    {
        if (columns == null) throw new System.ArgumentNullException(nameof(columns));

        // if there is no header to be included and the first column is not the sheetname then
        // data will be exported straight away so add a worksheet with the export name in case its exported straight away
        if (!includeHeader && !IsSheetNameFirstColumn(columns))
        {
            LastSheetname = _translationService.GetTranslation(_configuration.Name, true, _configuration.CultureInfo ?? _configuration.SystemCultureInfo);
            ExcelDocumentService.AddWorksheet(LastSheetname);
            return;
        }
    
        // With a header and no sheet-name column, one sheet named after the export gets a header
        // row. With a sheet-name column, sheets are created per row in ExportRow instead.
        if (!IsSheetNameFirstColumn(columns))
        {
            LastSheetname = _translationService.GetTranslation(_configuration.Name, true, _configuration.CultureInfo ?? _configuration.SystemCultureInfo);
            AddWorkSheet(LastSheetname ,columns);
        }
    }

    private bool IsSheetNameFirstColumn(IEnumerable<ExportColumn> columns)
    {
        // Any column named "sheetname" counts, whatever its position, compared in lower case under
        // the export culture.
        return columns.Any(x => x.Name.ToLower(_configuration.CultureInfo ?? _configuration.SystemCultureInfo) == SheetNameColumn);
    }

    /// <summary>
    /// Handler for writing a row of data.
    /// </summary>
    /// <param name="outputStream"></param>
    /// <param name="data"></param>
    public void ExportRow(Stream outputStream, ExportData data)
    {
        if (data == null) throw new System.ArgumentNullException(nameof(data));

        // get row values
        object[] values = data.GetData();
        List<ExcelCell> cells = new List<ExcelCell>();

        int dataLoc = 0;
        // if the first column is the sheet name then add new worksheet
        if (IsSheetNameFirstColumn(data.Columns))
        {
            // The sheet name is always read from values[0], so the sheet-name column must come
            // first in the row.
            dataLoc = 1;
            string sheetname =  values[0].ToString();
            if (string.IsNullOrEmpty(sheetname))
            {
                sheetname = _translationService.GetTranslation(_configuration.Name, true, _configuration.CultureInfo ?? _configuration.SystemCultureInfo);
            }
            // A new sheet starts only when the name changes, so rows must arrive grouped by sheet
            // name.
            if (sheetname != LastSheetname)
            {
                // Reset so that overflow sheets for this name are numbered from this sheet on.
                // AddWorkSheet then increments the count to 1.
                NumberOfSheetsAdded = 0;
                // An empty column list adds the sheet without a header row.
                var cols = _configuration.IncludeHeader ? data.Columns : new Collection<ExportColumn>();
                AddWorkSheet(sheetname, cols);
                LastSheetname = sheetname;
            }
        }

        // loop through data
        for (int i = dataLoc; i < values.Length; i++)
        {
            // get column for data
            ExportColumn col = data.Columns[i];

            // if a column is marked to be skipped in export then skip it
            if (col.Skip) continue;

            CellValueType cellType = GetCellType(col.DataType);

            // get cell with formatted data
            ExcelCell cell = GetCell(cellType, values[i]);

            // if there is more columns, the next column is defined as a formatting column and the formatting column is not empty
            if (data.Columns.Count > i + 1 && data.Columns[i+1].IsFormatting)
            {
                AddFormatting(cell, values[i + 1]);
            }

            cells.Add(cell);
        }

        // add data to worksheet
        if (!ExcelDocumentService.AddWorksheetDataRow(cells))
        {
            // if failed to add row then its run out of rows so start new worksheet and add row
            AddWorkSheet($"{LastSheetname}({NumberOfSheetsAdded})", data.Columns);
            ExcelDocumentService.AddWorksheetDataRow(cells);
        }
    }

    /// <summary>
    /// Add detached cell comment.
    /// </summary>
    /// <param name="cell">The cell reference</param>
    /// <param name="comment">The value to go in comment cell</param>
    public void AppendComment(string cell, string comment)
    {
        // Comments for the same cell are joined by newlines: "a" followed by "b" gives "a\nb".
        if (_comments.ContainsKey(cell))
        {
            comment = _comments[cell] + "\n" + comment;
        }
        _comments[cell] = comment;
    }

    /// <summary>
    /// Add new worksheet to workbook.
    /// </summary>
    /// <param name="name">The name for the worksheet</param>
    /// <param name="columns">The columns to add to the worksheet</param>
    protected void AddWorkSheet(string name, IEnumerable<ExportColumn> columns)
    {
        // if there is any comments to add
        if (_comments.Count > 0)
        {
            ExcelDocumentService.AddComments(_comments);
            _comments.Clear();
        }

        ExcelDocumentService.AddWorksheet(name);

        // setup starting values to parse columns
        int i = 0;
        // Sheet columns are 1-based. Without a sheet-name column, column index 0 maps to sheet
        // column 1. With one, index 1 maps to column 1. Skipped columns leave gaps in this
        // numbering.
        int offset = 1;
        if (IsSheetNameFirstColumn(columns))
        {
            i = 1;
            offset = 0;
        }
        
        List<ExcelCell> headerRow = new List<ExcelCell>();

        // loop through columns
        for (; i < columns.Count(); i++)
        {
            // get the current column
            ExportColumn col = columns.ElementAt(i);

            // if column is to be skipped to be ignored
            if (col.Skip) continue;

            // get cell type from data type
            CellValueType type = GetCellType(col.DataType);

            ExcelDocumentService.AddWorksheetColumn(i + offset, type, false);

            // add header value
            headerRow.Add(new ExcelCell() {CellType = CellValueType.Text, Value = col.Name});
        }

        // The header row is written whenever any columns were passed, even if every one is
        // skipped.
        if (columns.Any())
        {
            ExcelDocumentService.AddWorksheetDataRow(headerRow);
        }
        
        NumberOfSheetsAdded++;
    }

    /// <summary>
    /// Converts a value to the correct cell type in excel.
    /// </summary>
    /// <param name="cellValueType">The type of value</param>
    /// <param name="value">The value</param>
    /// <returns>Excel cell with correct casting with value</returns>
    protected ExcelCell GetCell(CellValueType cellValueType, object value)
    {
        // DBNull is written as an empty cell.
        object decodedValue = value == System.DBNull.Value ? null : value;

        switch (cellValueType)
        {
            case CellValueType.Text:
                // if its a string
                if (value is string && !string.IsNullOrEmpty((string)value))
                {
                    // Text that parses as a number becomes numeric. This check runs before the
                    // date checks, so "2024" becomes a number, not a date. Group separators are not
                    // accepted, so a dotted date such as "13.12.2026" is not read as 13122026.
                    if (decimal.TryParse(value.ToString(), NumberStyles.Any & ~NumberStyles.AllowThousands, _configuration.CultureInfo ?? _configuration.SystemCultureInfo, out decimal number))
                    {
                        cellValueType = CellValueType.Numeric;
                        decodedValue = number.ToString(_configuration.CultureInfo ?? _configuration.SystemCultureInfo);
                    }
                    else
                    {
                        // The fixed invariant format "yyyy-MM-dd HH:mm:ss" is tried before the
                        // culture-dependent parse.
                        if (System.DateTime.TryParseExact(value.ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out System.DateTime fdate))
                        {
                            cellValueType = CellValueType.DateTime;
                            decodedValue = fdate;
                        }
                        else if (System.DateTime.TryParse(value.ToString(), _configuration.CultureInfo ?? _configuration.SystemCultureInfo, out System.DateTime date))
                        {
                            CultureInfo cc = _configuration.CultureInfo ?? _configuration.SystemCultureInfo;
                            // Separators in the raw text decide the cell type. Text with neither
                            // separator keeps the Text type and its original value.
                            bool hasTime = value.ToString().Contains(cc.DateTimeFormat.TimeSeparator);
                            bool hasDate = value.ToString().Contains(cc.DateTimeFormat.DateSeparator);
                            // determine if data is date along with time, date only or time only
                            if (hasTime & hasDate)
                            {
                                cellValueType = CellValueType.DateTime;
                                decodedValue = date;
                            }
                            else if (hasDate)
                            {
                                cellValueType = CellValueType.Date;
                                decodedValue = date;
                            }
                            else if (hasTime)
                            {
                                cellValueType = CellValueType.Time;
                                // For example, 06:00 gives 21600 / 86400 = 0.25 of a day.
                                decodedValue = date.TimeOfDay.TotalSeconds / (((60 * 60) * 24)); // time is a fraction of a day based on seconds
                            }
                        }
                    }
                }

                break;

            case CellValueType.Percentage:
                // This parse uses the current thread culture, not the export culture. If it fails,
                // the original value is kept.
                if (decimal.TryParse(value.ToString(), out decimal data))
                {
                    decodedValue = data;
                }
                break; 

            case CellValueType.Numeric:
                if (value is string && !string.IsNullOrEmpty((string)value))
                {
                    // Numeric strings are re-emitted as text in the export culture.
                    if (double.TryParse(decodedValue.ToString(), out double nn))
                    {
                        decodedValue = nn.ToString(_configuration.CultureInfo ?? _configuration.SystemCultureInfo);
                    }
                }
                break;
        }

        return new ExcelCell { CellType = cellValueType, Value = decodedValue };
    }

    /// <summary>
    /// Decodes format column adding formatting to current cell.
    /// </summary>
    /// <param name="cell">Current cell</param>
    /// <param name="encodedFormat">The encoded formatting</param>
    /// <remarks>
    /// CLS - CELL LEFT - ignored
    /// BC - BACKGROUND COLOUR, format: BC=0xAARRGGBB
    /// BLD - INCLUDE BOLD, format: BLD
    /// UDS - INCLUDE UNDERSCORE, format: UDS
    /// </remarks>
    protected void AddFormatting(ExcelCell cell, object encodedFormat)
    {
        // The expected input looks like "BC=0xFF00FF00;BLD;UDS". Codes that are not recognised are
        // ignored.
        if (!string.IsNullOrEmpty(encodedFormat as string))
        {
            // split each format
            string[] opts = (encodedFormat as string).Split(";");
            foreach (string option in opts)
            {
                // split option for type and value
                string[] splitOpt = option.Split("=");
                switch (splitOpt[0])
                {
                    case "CLS": // cell left
                        break;
                    case "BC":
                        cell.BackgroundColour = splitOpt[1];
                        break;
                    case "BLD":
                        cell.IsBold = true;
                        break;
                    case "UDS":
                        cell.HasUnderscore = true;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Converts the string data type into a cell value type.
    /// </summary>
    /// <param name="dataType">The string data type</param>
    /// <returns>The cell value type</returns>
    protected static CellValueType GetCellType(string dataType)
    {
        // The match is case sensitive. Any other type, including null, is written as Text.
        switch (dataType)
        {
            case "float":
                return CellValueType.Numeric;
            case "datetime":
                return CellValueType.DateTime;
            case "percentage":
                return CellValueType.Percentage;
            default:
                return CellValueType.Text;
        }
    }
}
