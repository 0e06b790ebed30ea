/*
 * Logs one report request: time, IP address, selection id and optional name, stored procedure and
 * database name, with strings defaulting to empty.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Reporting;

public class ReportAccessLogResponse
{
    public DateTime RequestedDate { get; set; }
    public string IPAddress { get; set; } = string.Empty;
    public int SelectionId { get; set; }
    public string? SelectionName { get; set; }
    public string StoredProcedure { get; set; } = string.Empty;
    public string DatabaseName { get; set; } = string.Empty;
}
