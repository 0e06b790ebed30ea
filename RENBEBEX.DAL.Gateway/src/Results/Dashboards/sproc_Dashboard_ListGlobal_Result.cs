/*
 * Two-column row that pairs a dashboard id with an optional dashboard name.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Dashboards;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class sproc_Dashboard_ListGlobal_Result {
    public int lDashboardID { get; set; }

    public string? sDashName { get; set; }
}
