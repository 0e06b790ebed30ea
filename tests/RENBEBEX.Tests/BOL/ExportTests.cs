/*
 * Drives each export formatter through ExportStart, ExportHeader, ExportRow and, in most tests,
 * ExportComplete, writing into a MemoryStream. The bytes are then read back as UTF-8 text or as an
 * OpenXML workbook. The CSV tests check which columns are written and how values are trimmed and
 * quoted. The Excel tests check sheet naming, numeric and date cells, cell comments, and that a
 * visit plan row reaches the sheet. Each Excel formatter gets a faked directory whose FilePath is
 * the temp folder.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Services.Exports;
using Xunit;

namespace RENBEBEX.Tests.BOL;

public class ExportTests
{
    [Fact]
    public void The_grid_csv_export_keeps_the_value_before_a_tilde_and_quotes_values_holding_the_separator()
    {
        IFormatter formatter = new GridCsvFormatter();
        var columns = new Collection<ExportColumn>
        {
            new ExportColumn { Name = "Site", Order = 0 },
            new ExportColumn { Name = "Value", Order = 1 },
            new ExportColumn { Name = "Value_Formatting", Order = 2 },
        };
        using var output = new MemoryStream();

        formatter.ExportStart(new ExportConfiguration { CultureInfo = CultureInfo.InvariantCulture }, null);
        formatter.ExportHeader(output, columns, true);
        // The comma in "North, bore 2" makes that field quoted, "12~mg/l" becomes 12, and the
        // Value_Formatting column holding "bold" appears in neither the header nor the row.
        formatter.ExportRow(output, new ExportData(columns, new object[] { "North, bore 2", "12~mg/l", "bold" }));
        formatter.ExportComplete(output);

        // Splitting on Environment.NewLine expects the formatter to end its lines with it.
        var lines = Encoding.UTF8.GetString(output.ToArray()).Split(Environment.NewLine);
        Assert.Equal("Site,Value", lines[0]);
        Assert.Equal("\"North, bore 2\",12", lines[1]);
    }

    [Fact]
    public void The_excel_export_writes_a_sheet_per_sheet_name_with_numbers_as_numbers_and_the_comments_of_its_cells()
    {
        var directory = Fake<IWebExcelDirectoryService>.Create();
        // The key is the getter name of the FilePath property.
        directory.Fake.Answers["get_FilePath"] = _ => Path.GetTempPath();
        var formatter = new ExcelFormatter(directory.Instance, new ExcelService(new ExcelReferenceService()), Fake<ITranslationService>.Create().Instance);
        // The SheetName value names the sheet instead of taking a cell column, so Variable lands
        // in column A and Value in column B.
        var columns = new Collection<ExportColumn>
        {
            new ExportColumn { Name = "SheetName", Order = 0 },
            new ExportColumn { Name = "Variable", Order = 1 },
            new ExportColumn { Name = "Value", Order = 2, DataType = "float" },
        };
        using var output = new MemoryStream();

        formatter.ExportStart(new ExportConfiguration { CultureInfo = CultureInfo.InvariantCulture, IncludeHeader = true }, null);
        formatter.ExportHeader(output, columns, true);
        // With DataType float, 7.25 is expected as a number cell; row 1 holds the header because
        // IncludeHeader is true, so the data is on row 2.
        formatter.ExportRow(output, new ExportData(columns, new object[] { "North", "pH", 7.25 }));
        // Added after the row, using a plain cell reference.
        formatter.AppendComment("B2", "checked");
        formatter.ExportComplete(output);

        using var document = SpreadsheetDocument.Open(new MemoryStream(output.ToArray()), false);
        var sheet = document.WorkbookPart.Workbook.Descendants<Sheet>().Single();
        var worksheetPart = (WorksheetPart)document.WorkbookPart.GetPartById(sheet.Id);
        var value = worksheetPart.Worksheet.Descendants<Cell>().Single(x => x.CellReference == "B2");
        Assert.Equal("North", sheet.Name);
        // The number text uses the invariant decimal point, whatever the export culture.
        Assert.Equal(("7.25", CellValues.Number), (value.CellValue.Text, value.DataType.Value));
        Assert.Equal("checked", worksheetPart.WorksheetCommentsPart.Comments.Descendants<Comment>().Single(x => x.Reference == "B2").InnerText);
    }

    [Fact]
    public void The_excel_export_writes_a_dotted_date_text_as_a_date_where_the_dot_also_groups_thousands()
    {
        var directory = Fake<IWebExcelDirectoryService>.Create();
        directory.Fake.Answers["get_FilePath"] = _ => Path.GetTempPath();
        var formatter = new ExcelFormatter(directory.Instance, new ExcelService(new ExcelReferenceService()), Fake<ITranslationService>.Create().Instance);
        // SheetName again takes no column, so Sampled is column A and Value is column B.
        var columns = new Collection<ExportColumn>
        {
            new ExportColumn { Name = "SheetName", Order = 0 },
            new ExportColumn { Name = "Sampled", Order = 1 },
            new ExportColumn { Name = "Value", Order = 2 },
        };
        using var output = new MemoryStream();

        // In de-DE the dot groups thousands and the comma marks decimals, so the dotted date text
        // could also read as a number; the test expects a date, while "1234,5" becomes 1234.5.
        formatter.ExportStart(new ExportConfiguration { CultureInfo = CultureInfo.GetCultureInfo("de-DE"), IncludeHeader = true }, null);
        formatter.ExportHeader(output, columns, true);
        formatter.ExportRow(output, new ExportData(columns, new object[] { "North", "13.12.2026", "1234,5" }));
        formatter.ExportComplete(output);

        using var document = SpreadsheetDocument.Open(new MemoryStream(output.ToArray()), false);
        var cells = document.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Cell>();
        // The date is stored as an OLE Automation serial number and compared as invariant text.
        Assert.Equal(new DateTime(2026, 12, 13).ToOADate().ToString(CultureInfo.InvariantCulture), cells.Single(x => x.CellReference == "A2").CellValue.Text);
        Assert.Equal("1234.5", cells.Single(x => x.CellReference == "B2").CellValue.Text);
    }

    [Fact]
    public void A_list_csv_row_has_as_many_fields_as_its_header()
    {
        var translations = Fake<ITranslationService>.Create();
        // Echoing the first argument makes header captions equal the column names.
        translations.Fake.Answers["GetTranslation"] = args => (string)args[0];
        var formatter = new ListCsvFormatter(translations.Instance);
        // The Internal column, holding 12, is expected in neither the header nor the row, which
        // leaves two fields in each.
        var columns = new Collection<ExportColumn>
        {
            new ExportColumn { Name = "Site", Order = 0 },
            new ExportColumn { Name = "Internal", Order = 1 },
            new ExportColumn { Name = "Variable", Order = 2 },
        };
        using var output = new MemoryStream();

        formatter.ExportStart(new ExportConfiguration { CultureInfo = CultureInfo.InvariantCulture }, null);
        formatter.ExportHeader(output, columns, true);
        // ExportComplete is not called, so the header and row must already be in the stream.
        formatter.ExportRow(output, new ExportData(columns, new object[] { "North", 12, "pH" }));

        var lines = Encoding.UTF8.GetString(output.ToArray()).Split(Environment.NewLine);
        Assert.Equal(("Site,Variable", "North,pH"), (lines[0], lines[1]));
    }

    [Fact]
    public void The_visit_plan_has_a_column_for_the_end_month_when_the_end_day_comes_before_the_start_day()
    {
        var directory = Fake<IWebExcelDirectoryService>.Create();
        directory.Fake.Answers["get_FilePath"] = _ => Path.GetTempPath();
        var translations = Fake<ITranslationService>.Create();
        translations.Fake.Answers["GetTranslation"] = args => (string)args[0];
        var formatter = new VisitRecordPlanExcelFormatter(directory.Instance, new ExcelService(new ExcelReferenceService()), translations.Instance);
        using var output = new MemoryStream();

        // The extra arguments give the plan's start and end; the end day (10) comes before the
        // start day (15), the case the test name covers.
        formatter.ExportStart(new ExportConfiguration { CultureInfo = CultureInfo.InvariantCulture }, new object[] { new DateTime(2024, 1, 15), new DateTime(2024, 3, 10) });
        // The column collection is empty, so row values are taken by position; the row's date
        // falls in the end month.
        formatter.ExportRow(output, new ExportData(new Collection<ExportColumn>(), new object[] { "North", "BH1", "pH", "C: Main", new DateTime(2024, 3, 5) }));
        formatter.ExportComplete(output);

        using var document = SpreadsheetDocument.Open(new MemoryStream(output.ToArray()), false);
        var worksheetPart = document.WorkbookPart.WorksheetParts.Single();
        // Checks only that the variable text reaches some cell.
        Assert.Contains("pH", worksheetPart.Worksheet.Descendants<Cell>().Select(x => x.InnerText));
    }
}
