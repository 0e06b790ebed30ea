/*
 * Tests the object import pipeline. ObjectImportFileService writes an Excel template and reads it
 * back, ObjectImportManager rechecks an uploaded file as a dry run, and the sample point and
 * variable parsing services turn ExcelCell rows into objects or log lines. The helpers build the
 * shared pieces: a translation that echoes its first argument, active user defined fields, and a
 * file service wired to real ExcelService instances writing to the temp folder. Between writing
 * and reading, workbooks are edited with the OpenXML SDK, so a test can add typed-in rows to a
 * real template.
 */
using System.Globalization;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Managers.Objects;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Services.Exports;
using RENBEBEX.BOL.Services.Objects;
using Xunit;
using ExcelCell = RENBEBEX.BOL.Domain.Exports.ExcelCell;

namespace RENBEBEX.Tests.BOL;

public class ObjectImportTests
{
    /// <summary>
    /// GetTranslation returns its first argument unchanged, so the assertions match the
    /// untranslated text.
    /// </summary>
    private static ITranslationService Translation()
    {
        var translation = Fake<ITranslationService>.Create();
        translation.Fake.Answers["GetTranslation"] = a => a[0];
        return translation.Instance;
    }

    private static IUserDefinedFieldManager Udfs(params KeyValuePair<int, string>[] udfs)
    {
        var manager = Fake<IUserDefinedFieldManager>.Create();
        manager.Fake.Answers["GetActiveAsync"] = _ => udfs.AsEnumerable();
        return manager.Instance;
    }

    private static ObjectImportFileService FileService(params object[] given)
    {
        var directory = Fake<IWebExcelDirectoryService>.Create();
        // Reflection names the property getter get_FilePath. Answering it makes the service write
        // into the temp folder.
        directory.Fake.Answers["get_FilePath"] = _ => Path.GetTempPath();
        // The caller's objects come first, so Faked.Build picks them by type before the three
        // appended services, and any other parameter gets an empty proxy.
        return Faked.Build<ObjectImportFileService>(given.Concat(new object[] { directory.Instance, new ExcelService(new ExcelReferenceService()), new ExcelReferenceService() }).ToArray());
    }

    /// <summary>
    /// This is an inline string cell, so the value is stored as text even when it looks like a
    /// number.
    /// </summary>
    private static Cell Text(string reference, string text) =>
        new() { CellReference = reference, DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text)) };

    /// <summary>
    /// This cell has a numeric CellValue and no DataType.
    /// </summary>
    private static Cell Number(string reference, double number) => new() { CellReference = reference, CellValue = new CellValue(number) };

    [Fact]
    public async Task A_sample_point_template_filled_in_is_checked_row_by_row_in_the_culture_it_names()
    {
        var translation = Translation();
        var udfs = Udfs(new KeyValuePair<int, string>(1, "Licence"));
        var types = Fake<ISamplePointTypeRepository>.Create();
        // Only one sample point type is known, "Borehole" with id 3. No contacts exist, so any
        // contact name fails to match.
        types.Fake.Answers["GetAllAsync"] = _ => new[] { new SamplePointType { Id = 3, Name = "Borehole" } }.AsEnumerable();
        var contacts = Fake<IContactRepository>.Create();
        contacts.Fake.Answers["GetAllContactsAsync"] = _ => Enumerable.Empty<Contact>();

        // The empty template, made in German, with two rows typed in below its header (row 5):
        // an X of "1,5" typed as text, and a row whose X is not a number.
        byte[] template;
        var culture = CultureInfo.CurrentCulture;
        // The template is written under de-DE. The finally block restores the previous culture
        // even if the export throws, so later tests do not run in German.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { template = await FileService(translation, udfs).GetExportFileAsync(ObjectType.SamplePoint, false); }
        finally { CultureInfo.CurrentCulture = culture; }
        // The template is copied into an expandable MemoryStream so SpreadsheetDocument can open
        // it for editing. Disposing the document at the end of the block writes the new rows back
        // before ToArray is called.
        using var stream = new MemoryStream();
        stream.Write(template);
        using (var document = SpreadsheetDocument.Open(stream, true))
        {
            var sheetData = document.WorkbookPart.WorksheetParts.Single().Worksheet.GetFirstChild<SheetData>();
            // In row 6, column B holds the site, C the long name, E the X "1,5" typed as text (1.5
            // in German), F the Y as the number 2, K the type name, M a contact name that does not
            // exist, and Q the user defined field value.
            sheetData.Append(new Row(Text("B6", "North"), Text("C6", "Bore 1"), Text("E6", "1,5"), Number("F6", 2), Text("K6", "Borehole"), Text("M6", "Nobody"), Text("Q6", "L-7")) { RowIndex = 6 });
            // Row 7 has only a long name and an X of "abc".
            sheetData.Append(new Row(Text("C7", "Bore 2"), Text("E7", "abc")) { RowIndex = 7 });
        }

        var files = Fake<IEmbeddedFileRepository>.Create();
        // Every file id returns the edited workbook.
        files.Fake.Answers["GetFileByIdAsync"] = _ => new EmbeddedFile { Id = 7, File = stream.ToArray(), FileName = "import.xlsx" };
        var imports = Fake<IObjectImportRepository>.Create();
        var saved = new List<ObjectImportSamplePoint>();
        ObjectImport updated = null;
        // UpdateAsync keeps its second argument and GetAsync returns it, so the manager reads back
        // whatever it last wrote.
        imports.Fake.Answers["UpdateAsync"] = a => { updated = (ObjectImport)a[1]; return 1; };
        imports.Fake.Answers["GetAsync"] = _ => updated;
        // Every sample point passed in is collected, and each save reports success.
        imports.Fake.Answers["SaveSamplePointAsync"] = a => { saved.Add((ObjectImportSamplePoint)a[1]); return new ObjectImportSaveLog { Success = true }; };
        var manager = Faked.Build<ObjectImportManager>(imports.Instance, files.Instance, types.Instance, contacts.Instance, translation, udfs,
            FileService(translation, udfs), new ObjectImportSamplePointParsingService(translation));

        var result = await manager.RecheckAsync(null, new ObjectImport { Id = 1, FileId = 7, ObjectType = ObjectType.SamplePoint, ImportStatus = ObjectImportStatus.Uploaded });

        var samplePoint = Assert.Single(saved);
        // The expected values are: SamplePointId 0 for a new point, ShortName copied from the long
        // name because column D is empty, X 1.5 read in German, type id 3 matched by name, and a
        // null contact.
        Assert.Equal((0, "North", "Bore 1", "Bore 1", 1.5, 2.0, 3, null), (samplePoint.SamplePointId, samplePoint.SiteLongName, samplePoint.LongName, samplePoint.ShortName, samplePoint.MainLocX, samplePoint.MainLocY, samplePoint.SamplePointTypeId, samplePoint.ContactId));
        Assert.Equal(new KeyValuePair<int, string>(1, "L-7"), Assert.Single(samplePoint.UserDefinedValues));
        Assert.Equal(ObjectImportStatus.DryRunCompleted, result.ImportStatus);
        // The totals expect row 6 to be created and row 7 not to be saved.
        Assert.StartsWith("1 SamplePoints will be created.\r\n0 SamplePoints will be updated.\r\n1 SamplePoints will not be saved", result.FinalLog);
        Assert.Contains("Value 'abc' for Bore 2 is not a number. Row will be ignored.", result.FinalLog);
        // The unknown contact leaves the row in place but without a contact, which is why
        // ContactId is null above.
        Assert.Contains("Contact named 'Nobody' for Bore 1 does not exist. No Contact will be assigned.", result.FinalLog);
    }

    [Fact]
    public async Task The_populated_variable_template_reads_back_as_the_existing_variables_with_their_type_names()
    {
        var variables = Fake<IVariableRepository>.Create();
        // The colour uses mixed case, and the type id is 4. Both are checked in the read-back row
        // below.
        var variable = new Variable { Id = 12, LongName = "Nitrate", ShortName = "NO3", PhysicalMin = 0.5, Unit = "mg/l", DecimalPlaces = 2, VariableTypeId = 4, Colour = "#12ABef" };
        variables.Fake.Answers["GetAllVariablesAsync"] = _ => new List<Variable> { variable };
        var types = Fake<IVariableTypeRepository>.Create();
        types.Fake.Answers["GetAllVariableTypes"] = _ => new[] { new VariableType { TypeId = 0, Type = "General" }, new VariableType { TypeId = 4, Type = "Dropdown" } };
        var service = FileService(Translation(), Udfs(), variables.Instance, types.Instance);

        // The populated export for Variable (true) is read straight back through
        // GetVariableImportData.
        var data = service.GetVariableImportData(new EmbeddedFile { File = await service.GetExportFileAsync(ObjectType.Variable, true) });

        // Notes on rows 1 to 5, an empty row, the header on row 7.
        Assert.Equal(7, data.RowOffset);
        // The culture recorded in the file is the current culture it was written in.
        Assert.Equal(CultureInfo.CurrentCulture.Name, data.UserCulture.Name);
        Assert.Equal("VariableId", data.Rows.First().First().Value);
        var row = data.Rows.ElementAt(1).ToList();
        // Every value comes back as a string: 0.5 becomes "0.5" and the decimal places 2 become
        // "2". Type id 4 comes back as its name "Dropdown", and unset values are null.
        Assert.Equal(new object[] { "12", "Nitrate", "NO3", null, "0.5", null, "mg/l", "2", null, null, "Dropdown", "#12ABef", null }, row.Select(x => x.Value));
        // The minimum column is numeric and the unit column is text.
        Assert.Equal((CellValueType.Numeric, CellValueType.Text), (row[4].CellType, row[6].CellType));
    }

    [Fact]
    public void A_variable_row_of_an_unknown_type_is_rejected_and_a_bad_colour_or_limits_keep_the_stored_values()
    {
        var service = new ObjectImportVariableParsingService(Translation());
        var types = new Dictionary<string, int> { ["General"] = 0 };
        // The row has 13 cells in the template's column order: id, long name and short name first,
        // min and max at indexes 4 and 5, type at 10 and colour at 11.
        ExcelCell[] Row(string type, string min, string max, string colour) => new[] { "5", "Nitrate", "NO3", null, min, max, "mg/l", null, null, null, type, colour, null }
            .Select(x => new ExcelCell { Value = x }).ToArray();
        // The stored variable has limits 1 and 9, colour #000000 and short name "N". The second
        // parse shows which of these survive.
        var existing = new Variable { Id = 5, LongName = "Nitrate", ShortName = "N", PhysicalMin = 1, PhysicalMax = 9, Unit = "mg/l", Colour = "#000000" };

        var log = new StringBuilder();
        // "Meter" is not in the type dictionary, so the row gives null and one log line.
        Assert.Null(service.ParseRow(8, Row("Meter", null, null, null), CultureInfo.InvariantCulture, 5, "Nitrate", existing, types, [], log, false, 50, 20));
        Assert.Contains("Unknown VariableType 'Meter' for Nitrate. Row ignored.", log.ToString());

        log.Clear();
        // The minimum 9 is above the maximum 2, so both keep the stored 1 and 9, and "FFF" keeps
        // #000000. The valid short name "NO3" still replaces "N".
        var variable = service.ParseRow(8, Row("General", "9", "2", "FFF"), CultureInfo.InvariantCulture, 5, "Nitrate", existing, types, [], log, true, 50, 20);
        Assert.Equal((1.0, 9.0, "#000000", "NO3"), (variable.PhysicalMinimum, variable.PhysicalMaximum, variable.Colour, variable.ShortName));
        Assert.Contains("PhysicalMin is greater than PhysicalMax on Variable Nitrate. Values will not be updated.", log.ToString());
        Assert.Contains("FFF is not a valid colour on Variable Nitrate. Value will not be updated.", log.ToString());
    }

    [Fact]
    public void A_sample_point_short_name_over_20_characters_rejects_the_row_and_a_blank_one_is_cut_from_the_long_name()
    {
        var service = new ObjectImportSamplePointParsingService(Translation());
        // The row has 16 cells, with the site at index 1, the long name at index 2 and the short
        // name at index 3.
        ExcelCell[] Row(string shortName) => new[] { null, "North", "Borehole at the north gate", shortName, null, null, null, null, null, null, null, null, null, null, null, null }
            .Select(x => new ExcelCell { Value = x }).ToArray();

        var log = new StringBuilder();
        // "North gate borehole 1" has 21 characters, one over the 20 allowed, so the whole row is
        // rejected.
        Assert.Null(service.ParseRow(4, Row("North gate borehole 1"), CultureInfo.InvariantCulture, 0, "Borehole at the north gate", null, [], [], [], log, false));
        Assert.Contains("Short name 'North gate borehole 1' on row 4 exceeds maximum length of 20 characters. Row will be ignored.", log.ToString());

        log.Clear();
        // A blank short name is filled with the first 20 characters of the 26-character long name,
        // "Borehole at the nort", and the cut is logged.
        var result = service.ParseRow(4, Row(null), CultureInfo.InvariantCulture, 0, "Borehole at the north gate", null, [], [], [], log, false);
        Assert.Equal(("Borehole at the nort", false), (result.SamplePoint.ShortName, result.AssociationsChanged));
        Assert.Contains("Value 'Borehole at the north gate' truncated to Borehole at the nort", log.ToString());
    }
}
