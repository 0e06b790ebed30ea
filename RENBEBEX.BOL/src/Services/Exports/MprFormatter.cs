/*
 * Writes comma-separated CSV with a fixed header. It changes only the start handler, which forces
 * a comma separator, and the header handler, which replaces the given columns with a set list of
 * names. Rows are written by the base CSV formatter.
 */
using System.Collections.Generic;
using System.IO;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Further customized csv exporter for comma seperated exporting.
/// Will change the csv header
/// </summary>
public class MprFormatter : CsvFormatter, IFormatter
{
    private const string _mprListSeperator = ",";

    public new void ExportStart(ExportConfiguration configuration, object[] arguments)
    {
        base.ExportStart(configuration, arguments);
        // This runs after the base start, so the comma replaces whatever separator the base chose.
        ListSeparator = _mprListSeperator;
    }
    
    public new void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader)
    {
        if (includeHeader)
        {
            // These ten untranslated names are written whatever columns were passed.
            List<ExportColumn> cols = new List<ExportColumn>()
            {
                new ExportColumn() { Name = "Date" },
                new ExportColumn() { Name = "Site" },
                new ExportColumn() { Name = "SamplePoint" },
                new ExportColumn() { Name = "Variable" },
                new ExportColumn() { Name = "Source" },
                new ExportColumn() { Name = "Text Value" },
                new ExportColumn() { Name = "Comment" },
                new ExportColumn() { Name = "Sample Ref" },
                new ExportColumn() { Name = "Lab Ref" },
                new ExportColumn() { Name = "Sample Type" }
            };
            base.ExportHeader(outputStream, cols, includeHeader);
        }
    }
}
