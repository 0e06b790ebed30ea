using System.IO;
using System.Linq;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Customized csv formatter for sample data grid export.
/// </summary>
public class GridCsvFormatter : CsvFormatter, IFormatter
{        
    /// <summary>
    /// Handler for writing a row of data to csv.
    /// </summary>
    /// <param name="outputStream"></param>
    /// <param name="data"></param>
    public new void ExportRow(Stream outputStream, ExportData data)
    {
        if (data == null) throw new System.ArgumentNullException(nameof(data));

        object[] row = data.GetData();

        // if the value contains ~ then output only the part before the first ~
        for (int k = 0; k < row.Length; k++)
        {
            object value = row[k];

            if (value.ToString().Contains("~"))
            {
                // For example, "12~mg/l" is exported as "12".
                row[k] = value.ToString().Split('~').First();
            }
        }

        base.ExportRow(outputStream, data);
    }
}
