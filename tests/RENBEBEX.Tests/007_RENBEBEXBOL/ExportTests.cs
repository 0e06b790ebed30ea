using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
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
        formatter.ExportRow(output, new ExportData(columns, new object[] { "North, bore 2", "12~mg/l", "bold" }));
        formatter.ExportComplete(output);

        var lines = Encoding.UTF8.GetString(output.ToArray()).Split(Environment.NewLine);
        Assert.Equal("Site,Value", lines[0]);
        Assert.Equal("\"North, bore 2\",12", lines[1]);
    }
}
