/*
 * Carries one value: the integer id of a report setting.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Options;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class ReportSettingAddResult {
    public int lReportSettingId { get; set; }
}
