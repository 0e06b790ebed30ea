/*
 * Builds a spreadsheet in memory and writes it on Save. The caller makes the workbook with
 * AddWorkbook, then for each sheet calls AddWorksheet before that sheet's columns, rows and
 * comments, and ends with Save and Dispose. Every row, column and comment call goes to the sheet
 * added last, held in _worksheetPart, and _rowCount counts that sheet's rows. Each cell passes
 * through GetStyle, which shares one stylesheet and one cache of cell formats across all sheets,
 * and then through SetValue, which writes it as a number or as inline text. Save can lock every
 * sheet with a hashed password before writing.
 */
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Writes one .xlsx workbook at the given path through DocumentFormat.OpenXml. Rows go to the last
/// worksheet added; a worksheet takes at most Excel's 1,048,576 rows, after which
/// AddWorksheetDataRow answers false so the caller can start another sheet.
/// </summary>
public class ExcelDocumentService : IExcelDocumentService
{
    private const int MaximumRows = 1048576;

    private readonly string _fullPath;
    private readonly IExcelReferenceService _excelReferenceService;
    private readonly CultureInfo _cultureInfo;
    /// <summary>
    /// Maps a style key built in GetStyle to that format's index in _stylesheet.CellFormats, so
    /// cells that look alike share one format.
    /// </summary>
    private readonly Dictionary<string, uint> _styles = new Dictionary<string, uint>();
    /// <summary>
    /// Holds every sheet added, not only the current one, so that Save can protect each of them.
    /// </summary>
    private readonly List<WorksheetPart> _worksheetParts = new List<WorksheetPart>();
    private SpreadsheetDocument _document;
    private Stylesheet _stylesheet;
    private WorksheetPart _worksheetPart;
    /// <summary>
    /// Rows written to the current sheet; it is also the index of the last row, counted from 1.
    /// </summary>
    private int _rowCount;
    private string _author = string.Empty;

    public ExcelDocumentService(string fullPath, IExcelReferenceService excelReferenceService, CultureInfo cultureInfo)
    {
        _fullPath = fullPath;
        _excelReferenceService = excelReferenceService;
        // This culture parses numeric text in SetValue and formats values written as text.
        _cultureInfo = cultureInfo ?? CultureInfo.CurrentCulture;
    }

    public void SetAuthor(string name)
    {
        _author = name ?? string.Empty;
        // Before AddWorkbook the name is only stored and AddWorkbook applies it; the name is also
        // the single author of comments.
        if (_document != null)
        {
            _document.PackageProperties.Creator = _author;
        }
    }

    public void AddWorkbook()
    {
        _document = SpreadsheetDocument.Create(_fullPath, SpreadsheetDocumentType.Workbook);
        _document.PackageProperties.Creator = _author;
        var workbookPart = _document.AddWorkbookPart();
        // AddWorksheet appends to this empty Sheets list.
        workbookPart.Workbook = new Workbook(new Sheets());
        // Index 0 of fonts, fills, borders and formats is the plain cell; fill 1 is the gray125
        // pattern Excel expects in second place.
        _stylesheet = new Stylesheet(
            new Fonts(new Font()),
            new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
            new Borders(new Border()),
            new CellFormats(new CellFormat()));
        // The style part keeps the same _stylesheet object, so formats that GetStyle appends later
        // are saved with it.
        workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = _stylesheet;
    }

    public void AddWorksheet(string sheetName)
    {
        var workbookPart = _document.WorkbookPart;
        // Needs AddWorkbook first: until then _document is null and this line throws
        // NullReferenceException.
        _worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
        _worksheetPart.Worksheet = new Worksheet(new SheetData());
        _worksheetParts.Add(_worksheetPart);
        // Restarts row numbering at 1, so the row limit applies to each sheet separately.
        _rowCount = 0;
        var sheets = workbookPart.Workbook.Sheets;
        // The id is the count plus one, so the third sheet gets 3; the name is checked against the
        // sheets already there, before this one is appended.
        sheets.Append(new Sheet
        {
            Id = workbookPart.GetIdOfPart(_worksheetPart),
            SheetId = (uint)sheets.Count() + 1,
            Name = UniqueSheetName(sheetName, sheets.Elements<Sheet>().Select(x => x.Name.Value).ToList())
        });
    }

    public void AddWorksheetColumn(int columnNumber, CellValueType cellValueType, bool isHidden = false)
    {
        var worksheet = _worksheetPart.Worksheet;
        // Columns must come before SheetData in a worksheet, so the element is inserted there once
        // and reused for later columns.
        var columns = worksheet.GetFirstChild<Columns>() ?? worksheet.InsertBefore(new Columns(), worksheet.GetFirstChild<SheetData>());
        // The column style comes from the value type alone, with no fill, font or lock; the width
        // is fixed at 15.
        columns.Append(new Column
        {
            Min = (uint)columnNumber,
            Max = (uint)columnNumber,
            Style = GetStyle(new ExcelCell { CellType = cellValueType }),
            Hidden = isHidden,
            Width = 15,
            CustomWidth = true
        });
    }

    public bool AddWorksheetDataRow(IEnumerable<ExcelCell> cellValues)
    {
        // A full sheet takes no row and nothing is written; the caller should add a sheet and
        // offer the same row again.
        if (_rowCount >= MaximumRows)
        {
            return false;
        }

        _rowCount++;
        // The first row written gets RowIndex 1.
        var row = new Row { RowIndex = (uint)_rowCount };
        var column = 0;
        foreach (var cellValue in cellValues)
        {
            // Cells are placed left to right from column 1 with no gaps; a null value still gets a
            // styled cell with no content.
            column++;
            var cell = new Cell { CellReference = _excelReferenceService.ToCellReference(column, _rowCount), StyleIndex = GetStyle(cellValue) };
            SetValue(cell, cellValue);
            row.Append(cell);
        }

        _worksheetPart.Worksheet.GetFirstChild<SheetData>().Append(row);
        return true;
    }

    /// <summary>
    /// Keys are cell references such as "B3"; the comments go to the last worksheet added, with a
    /// VML drawing so that Excel shows them.
    /// </summary>
    public void AddComments(Dictionary<string, string> comments)
    {
        // The dictionary order is the comment order; every comment has author index 0, the only
        // author listed.
        var commentsPart = _worksheetPart.AddNewPart<WorksheetCommentsPart>();
        commentsPart.Comments = new Comments(
            new Authors(new Author(_author)),
            new CommentList(comments.Select(x => new Comment(new CommentText(new Run(new Text(x.Value) { Space = SpaceProcessingModeValues.Preserve })))
            {
                Reference = x.Key,
                AuthorId = 0
            })));

        // Excel shows a comment only with a VML shape for it, so one hidden note shape is written
        // for each key.
        var vmlPart = _worksheetPart.AddNewPart<VmlDrawingPart>();
        using (var writer = new StreamWriter(vmlPart.GetStream(FileMode.Create)))
        {
            writer.Write("<xml xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\">");
            writer.Write("<v:shapetype id=\"_x0000_t202\" coordsize=\"21600,21600\" o:spt=\"202\" path=\"m,l,21600r21600,l21600,xe\"><v:stroke joinstyle=\"miter\"/><v:path gradientshapeok=\"t\" o:connecttype=\"rect\"/></v:shapetype>");
            foreach (var reference in comments.Keys)
            {
                // The column is whatever number the reference service gives, or 0 when it gives
                // none.
                var column = _excelReferenceService.ToColumnIndex(_excelReferenceService.GetColumnValue(reference)).GetValueOrDefault();
                // The row is made zero-based, so "B3" gives 2; a row part that is not digits makes
                // int.Parse throw FormatException.
                var row = int.Parse(_excelReferenceService.GetRowValue(reference), CultureInfo.InvariantCulture) - 1;
                writer.Write("<v:shape type=\"#_x0000_t202\" style=\"position:absolute;width:150pt;height:60pt;visibility:hidden\" fillcolor=\"#ffffe1\"><v:textbox/>");
                writer.Write($"<x:ClientData ObjectType=\"Note\"><x:MoveWithCells/><x:SizeWithCells/><x:AutoFill>False</x:AutoFill><x:Row>{row}</x:Row><x:Column>{column}</x:Column></x:ClientData></v:shape>");
            }
            writer.Write("</xml>");
        }

        // Links the VML part to the sheet by its relationship id.
        _worksheetPart.Worksheet.Append(new LegacyDrawing { Id = _worksheetPart.GetIdOfPart(vmlPart) });
    }

    /// <summary>
    /// A password protects every worksheet (cells written with AllowEditing stay editable).
    /// </summary>
    public void Save(string? protectionPassword = null)
    {
        // A null password means no protection at all.
        if (protectionPassword != null)
        {
            foreach (var worksheetPart in _worksheetParts)
            {
                // SheetProtection must follow SheetData in a worksheet, hence InsertAfter.
                worksheetPart.Worksheet.InsertAfter(new SheetProtection
                {
                    Password = HashPassword(protectionPassword),
                    Sheet = true,
                    Objects = true,
                    Scenarios = true
                }, worksheetPart.Worksheet.GetFirstChild<SheetData>());
            }
        }

        _document.Save();
    }

    public void Dispose()
    {
        // Set to null so that a second Dispose does nothing.
        _document?.Dispose();
        _document = null;
        GC.SuppressFinalize(this);
    }

    private void SetValue(Cell cell, ExcelCell excelCell)
    {
        var value = excelCell.Value;
        // Dates become OLE serial days, and a TimeSpan becomes days, so 6 hours gives 0.25; a bool
        // gives 1 or 0. Text is parsed with _cultureInfo and NumberStyles.Any, so in de-DE
        // "1.234,5" gives 1234.5.
        double? number = value switch
        {
            null => null,
            DateTime date => date.ToOADate(),
            TimeSpan time => time.TotalDays,
            IConvertible convertible when value is not string => convertible.ToDouble(CultureInfo.InvariantCulture),
            string text when excelCell.CellType != CellValueType.Text && double.TryParse(text, NumberStyles.Any, _cultureInfo, out var parsed) => parsed,
            _ => null
        };

        // A Text column keeps even a number as text; a null value leaves the cell without a value.
        if (number.HasValue && excelCell.CellType != CellValueType.Text)
        {
            cell.CellValue = new CellValue(number.Value);
            cell.DataType = CellValues.Number;
        }
        else if (value != null)
        {
            var text = Convert.ToString(value, _cultureInfo);
            cell.InlineString = new InlineString(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
            cell.DataType = CellValues.InlineString;
        }
    }

    /// <summary>
    /// One cell format per distinct number format, fill, font and lock, made when first needed.
    /// </summary>
    private uint GetStyle(ExcelCell cell)
    {
        // These are built-in Excel format ids: 0 General, 22 date and time, 10 percent with two
        // decimals, 14 date, 21 time with seconds, and 49 text.
        uint numberFormat = cell.CellType switch
        {
            CellValueType.Numeric => 0,
            CellValueType.DateTime => 22,
            CellValueType.Percentage => 10,
            CellValueType.Date => 14,
            CellValueType.Time => 21,
            _ => 49
        };
        // An explicit BackgroundColour wins over Fill, with its '#' removed: "#ffcc00" later
        // becomes the fill "FFFFCC00".
        var colour = !string.IsNullOrEmpty(cell.BackgroundColour) ? cell.BackgroundColour.TrimStart('#') : cell.Fill switch
        {
            CellFillType.Grey => "D9D9D9",
            CellFillType.Yellow => "FFFF99",
            CellFillType.Disabled => "A6A6A6",
            _ => null
        };
        // For example, a grey date cell whose style key is empty and that cannot be edited gives
        // "14:D9D9D9::False".
        var key = $"{numberFormat}:{colour}:{cell.StyleKey}:{cell.AllowEditing}";
        if (_styles.TryGetValue(key, out var index))
        {
            return index;
        }

        // Index 0 of fonts, fills and borders holds the plain entries made in AddWorkbook.
        var format = new CellFormat { NumberFormatId = numberFormat, ApplyNumberFormat = true, FontId = 0, FillId = 0, BorderId = 0 };
        if (cell.IsBold || cell.HasUnderscore)
        {
            var font = new Font();
            if (cell.IsBold) font.Append(new Bold());
            if (cell.HasUnderscore) font.Append(new Underline());
            _stylesheet.Fonts.Append(font);
            // The new font is the last one, so the first font added here gets index 1.
            format.FontId = (uint)_stylesheet.Fonts.Count() - 1;
            format.ApplyFont = true;
        }

        if (colour != null)
        {
            _stylesheet.Fills.Append(new Fill(new PatternFill(new ForegroundColor { Rgb = "FF" + colour.ToUpperInvariant() }) { PatternType = PatternValues.Solid }));
            // Fills 0 and 1 are reserved, so the first colour added gets fill 2.
            format.FillId = (uint)_stylesheet.Fills.Count() - 1;
            format.ApplyFill = true;
        }

        if (cell.AllowEditing)
        {
            // An unlocked cell stays editable after Save protects the sheet.
            format.Append(new Protection { Locked = false });
            format.ApplyProtection = true;
        }

        _stylesheet.CellFormats.Append(format);
        // CellFormats starts with one default format, so the first format made here gets index 1.
        index = (uint)_stylesheet.CellFormats.Count() - 1;
        _styles[key] = index;
        return index;
    }

    /// <summary>
    /// Excel sheet names are unique, at most 31 characters and without []:*?/\; a repeated name
    /// gets " (2)", " (3)" and so on.
    /// </summary>
    private static string UniqueSheetName(string sheetName, ICollection<string> existing)
    {
        // Characters Excel forbids are dropped, so "Q1/Q2" becomes "Q1Q2".
        var name = new string((sheetName ?? string.Empty).Where(x => "[]:*?/\\".IndexOf(x) < 0).ToArray());
        // A name that is empty, or blank once cleaned, becomes "Sheet".
        name = string.IsNullOrWhiteSpace(name) ? "Sheet" : name;
        var candidate = name.Length > 31 ? name[..31] : name;
        // Names are compared ignoring case: when "Results" exists the new sheet gets "Results
        // (2)", and then "Results (3)". A name that is too long is cut to 27 characters before "
        // (2)" is added.
        for (var i = 2; existing.Contains(candidate, StringComparer.OrdinalIgnoreCase); i++)
        {
            var suffix = $" ({i})";
            candidate = (name.Length + suffix.Length > 31 ? name[..(31 - suffix.Length)] : name) + suffix;
        }

        return candidate;
    }

    /// <summary>
    /// The legacy sheet protection hash of ECMA-376 (four hex digits).
    /// </summary>
    private static string HashPassword(string password)
    {
        // Characters are read from last to first, and each step rotates the 15-bit hash left by
        // one before XOR. For "a", 0x61 rotates to 0xC2, XOR the length 1 gives 0xC3, and XOR
        // 0xCE4B gives "CE88".
        var hash = 0;
        for (var i = password.Length - 1; i >= 0; i--)
        {
            hash = ((hash >> 14) & 0x01) | ((hash << 1) & 0x7fff);
            hash ^= password[i];
        }

        hash = ((hash >> 14) & 0x01) | ((hash << 1) & 0x7fff);
        hash ^= password.Length;
        hash ^= 0xCE4B;
        return hash.ToString("X4", CultureInfo.InvariantCulture);
    }
}
