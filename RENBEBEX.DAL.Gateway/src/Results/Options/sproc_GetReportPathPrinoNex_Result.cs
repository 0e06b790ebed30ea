/*
 * A row with an integer ID and two optional strings, the report path name and WhichFolderToUse.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Options;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class sproc_GetReportPathPrinoNex_Result {
    public int ID { get; set; }

    public string? ReportPathName { get; set; }

    public string? WhichFolderToUse { get; set; }
}
