using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Writes an export as delimited text, one line per row: the export culture's list separator
/// between values, and a value that holds the separator, a quote or a line break put in quotes.
/// The grid, list and MPR formatters build on it.
/// </summary>
public class CsvFormatter : IFormatter
{
    protected ExportConfiguration Configuration { get; private set; }

    protected string ListSeparator { get; set; } = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

    protected Encoding ExportEncoding { get; set; } = Encoding.UTF8;

    public void ExportStart(ExportConfiguration configuration, object?[]? arguments)
    {
        Configuration = configuration;
        ListSeparator = Culture.TextInfo.ListSeparator;
    }

    public void ExportHeader(Stream outputStream, IEnumerable<ExportColumn> columns, bool includeHeader)
    {
        if (includeHeader)
        {
            WriteLine(outputStream, columns.Where(x => !x.Skip).Select(x => PrepareData(x.Name, x)));
        }
    }

    /// <summary>
    /// Values are taken by column Order; skipped columns are left out.
    /// </summary>
    public void ExportRow(Stream outputStream, ExportData data)
    {
        object[] row = data.GetData();
        WriteLine(outputStream, data.Columns.Where(x => !x.Skip && x.Order < row.Length).OrderBy(x => x.Order).Select(x => PrepareData(row[x.Order], x)));
    }

    public void ExportComplete(Stream outputStream)
    {
        outputStream.Flush();
    }

    /// <summary>
    /// Raw output writes the value as it is; otherwise quotes in a quoted value are doubled with
    /// the configured DoubleQuoteToken.
    /// </summary>
    protected string PrepareData(object value, ExportColumn column)
    {
        string text = System.Convert.ToString(value, Culture) ?? string.Empty;
        if (Configuration != null && Configuration.RawOutput)
        {
            return text;
        }

        if (text.Contains(ListSeparator) || text.Contains('"') || text.Contains('\n') || text.Contains('\r'))
        {
            return "\"" + text.Replace("\"", (Configuration?.DoubleQuoteToken ?? "\"") + "\"") + "\"";
        }

        return text;
    }

    private CultureInfo Culture
    {
        get { return Configuration?.CultureInfo ?? Configuration?.SystemCultureInfo ?? CultureInfo.CurrentCulture; }
    }

    private void WriteLine(Stream outputStream, IEnumerable<string> values)
    {
        byte[] buffer = ExportEncoding.GetBytes(string.Join(ListSeparator, values) + System.Environment.NewLine);
        outputStream.Write(buffer, 0, buffer.Length);
    }
}
