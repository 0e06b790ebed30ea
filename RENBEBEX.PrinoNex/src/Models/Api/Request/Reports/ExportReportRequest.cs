/*
 * Names a report and an export type; both default to empty strings, not null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Reports
{
    public class ExportReportRequest
    {
        public string ReportName { get; set; } = string.Empty;
        public string ExportType { get; set; } = string.Empty;
    }
}
