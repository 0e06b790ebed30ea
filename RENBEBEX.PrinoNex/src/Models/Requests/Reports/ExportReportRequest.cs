/*
 * Names a report and an export type, and the derived request adds a date range whose dates stay at
 * DateTime.MinValue if unset.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Reports;

public class ExportReportRequest
{
	public string ReportName { get; set; } = string.Empty;
	public string ExportType { get; set; } = string.Empty;
}

public class ExportReportWithDatesRequest : ExportReportRequest
{
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
}
