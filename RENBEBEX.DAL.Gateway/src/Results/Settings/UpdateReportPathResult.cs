/*
 * Carries one value: the integer id of a report path.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Settings;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class UpdateReportPathResult {
    public int lReportPathId { get; set; }
}
