using System.IO;
using System.Linq;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services.Exports;

/// <summary>
/// Customized excel formatter for the sample data grid export.
/// </summary>
public class GridExcelFormatter : ExcelFormatter, IFormatter
{
    /// <summary>
    /// Declaring IFormatter again on the class makes interface calls reach the hiding methods
    /// below.
    /// </summary>
    public GridExcelFormatter(IWebExcelDirectoryService webExcelDirectoryService, IExcelService excelService, ITranslationService translationService)
        :base(webExcelDirectoryService, excelService, translationService)
    {
    }
    
    /// <summary>
    /// Handler for writing a row out excel.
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
                // Only the part before the first "~" is kept, for example "12~flag" becomes "12".
                // The base then applies the usual cell typing to that value.
                row[k] = value.ToString().Split('~').First();
            }
        }

        base.ExportRow(outputStream, data);
    }
}
