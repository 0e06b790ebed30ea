/*
 * Holds a display name, report name and LimitChar, all empty strings by default.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Reporting;

public class ServerReportResponse
{
    public string DisplayName { get; set; } = string.Empty;
    public string ReportName { get; set; } = string.Empty;
    public string LimitChar { get; set; } = string.Empty;
}
