/*
 * Holds session flags, an optional impersonation id and an optional heartbeat, and is set up
 * asynchronously from settings. It also stores chart print preview settings under a key.
 */
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

public interface ISessionService
{
    int? SuperUserImpersonationId { get; set; }
    bool UserSetupHasBeenChecked { get; set; }
    bool UserHasSelectionsChecked { get; set; }
    bool UserCurrentSelectionChecked { get; set; }
    /// <summary>
    /// This property is read-only, unlike the other flags, so callers can query it but not set it.
    /// </summary>
    bool RequestHadCookie { get; }
    DateTimeOffset? Heartbeat { get; set; }
    bool HasRecordedFieldLogin { get; set; }
    Task SetupAsync(ISettings settings);

    string? GetChartPrintPreviewSettings(string previewSettingsKey);
    void SetChartPrintPreviewSettings(string previewSettingsKey, string settings);
}
