/*
 * Declares session-held state: asynchronous setup from settings, an optional impersonation id,
 * flags for checks already done, and chart print preview settings stored as strings under keys.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
    public interface ISessionService {
        Task SetupAsync(ISettings settings);
        int? SuperUserImpersonationId { get; set; }
        bool UserSetupHasBeenChecked { get; set; }

        /// <summary>
        /// A nullable bool gives three states, with null distinct from true and false.
        /// </summary>
        bool? Heartbeat { get; set; }

        bool UserHasSelectionsChecked { get; set; }
        bool UserCurrentSelectionChecked { get; set; }

        string GetChartPrintPreviewSettings(string previewSettingsKey);

        void SetChartPrintPreviewSettings(string previewSettingsKey, string settings);
    }
}
