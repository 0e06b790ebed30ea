/*
 * Loads an email alert's audit history and replaces the raw values of Status, Checked and
 * Unchecked entries with translated text from a dictionary keyed by field name, an underscore and
 * the raw value. The result is a deferred Select with no ToList. The lookups therefore run, and
 * change the entries in place, only when the caller enumerates the result, and they run again on
 * each further enumeration.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class EmailAlertAuditManager : IEmailAlertAuditManager
    {
        public const string CheckedKey = "Checked";
        public const string UncheckedKey = "Unchecked";
        public const string StatusKey = "Status";

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;

        public EmailAlertAuditManager(
            IAuditHistoryRepository auditHistoryRepository,
            ITranslationService translationService)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int emailAlertId)
        {
            var auditHistory = await _auditHistoryRepository.GetEmailAlertHistoryAsync(emailAlertId).ConfigureAwait(false);
            // The dictionary is built once per call and captured by the lambda below, so later
            // enumerations reuse it.
            var localDictionary = BuildLocalDictionary();
            return auditHistory.Select(x =>
            {
                var translate = false;
                switch (x.Field)
                {
                    case CheckedKey:
                    case UncheckedKey:
                    case StatusKey:
                        translate = true;
                        break;
                }

                if (translate)
                {
                    // Unlike the other audit managers, null or empty values are not skipped here.
                    // A value that forms no known key is kept as it is.
                    x.NewValue = localDictionary.TryGetValue(x.Field + "_" + x.NewValue, out var newValue) ? newValue : x.NewValue;
                    // For example, field Status with previous value Archived forms Status_Archived
                    // and is translated, while a null value forms Status_ and stays null.
                    x.PreviousValue = localDictionary.TryGetValue(x.Field + "_" + x.PreviousValue, out var previousValue) ? previousValue : x.PreviousValue;
                }

                return x;
            });
        }

        /// <summary>
        /// Checked and Unchecked entries are translated only when the value equals the field name,
        /// as in Checked_Checked; any other value for those fields is left as stored.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new()
            {
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "Status_Archived", _translationService.GetTranslation("Archived") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },
                { "Checked_Checked", _translationService.GetTranslation(CheckedKey) },
                { "Unchecked_Unchecked", _translationService.GetTranslation(UncheckedKey) },
            };
        }
    }
}
