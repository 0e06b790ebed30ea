/*
 * Settings for one export: stored procedure, parameters, output format, header, grouping and
 * culture options. The constructor presets the quote token, and MediaType maps Format to the
 * content type used for the output.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Exports;

namespace RENBEBEX.BOL.Domain.Exports
{
    public class ExportConfiguration
    {
        public ExportConfiguration()
        {
            // Defaults to one double-quote character. Every other property keeps its type default,
            // so both CultureInfo properties start null.
            DoubleQuoteToken = "\"";
        }

        public int Id { get; set; }

        public string StoredProcedure { get; set; }

        public ExportParameterType ExportParameters { get; set; }

        public string FileExtension { get; set; }

        public bool IncludeHeader { get; set; }

        public bool OutputApplication { get; set; }

        public string Name { get; set; }

        public int ExportId { get; set; }

        public string DoubleQuoteToken { get; set; }

        public bool RawOutput { get; set; }

        public string Icon { get; set; }

        public string ExportKey { get; set; }

        public int ParentExportId { get; set; }

        public FormatType Format { get; set; }

        public ExportGrouping Grouping { get; set; }

        public bool UpdateHeaderNames { get; set; }

        public CultureInfo CultureInfo { get; set; }

        public CultureInfo SystemCultureInfo { get; set; }

        /// <summary>
        /// Format must be set first. Each CSV-style format gives "text/csv", and each
        /// spreadsheet-style format gives the OpenXML workbook type.
        /// </summary>
        public string MediaType()
        {
            switch(Format)
            {
                case FormatType.Csv:
                case FormatType.Mpr:
                case FormatType.GridCsv:
                case FormatType.ListCsv:
                    return "text/csv";
                case FormatType.Excel:
                case FormatType.GridExcel:
                case FormatType.ListExcel:
                case FormatType.VisitRecordPlan:
                case FormatType.VisitRecordCompletenessReport:
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                default:
                    // Any FormatType not listed above throws NotImplementedException, with a
                    // message of the form "<Format> is missing".
                    throw new global::System.NotImplementedException(Format.ToString() + " is missing");
            }
        }
    }
}
