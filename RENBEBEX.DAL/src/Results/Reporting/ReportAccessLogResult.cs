/*
 * Holds one report access log entry: request time, IP address, selection id and name, and stored
 * procedure name. Only sSelectionName lacks an initializer, so it alone is null until set.
 */
namespace RENBEBEX.DAL.Results.Reporting;

public class ReportAccessLogResult
{
    public int lReportAccessLogID { get; set; }
    public DateTime dtRequested { get; set; }
    public string sIPAddress { get; set; } = string.Empty;
    public int lSelectionID { get; set; }
    public string sSelectionName { get; set; }
    public string sStoredProcedure { get; set; } = string.Empty;
}
