/*
 * Loads a calculation group's audit history and swaps raw Status values for translated labels
 * before returning it. GetHistoryAsync reads the entries from the audit repository and builds a
 * small lookup from the translation service. It then rewrites NewValue and PreviousValue in place
 * on entries whose Field is Status. Entries for other fields pass through untouched.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class CalculationGroupAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService) : ICalculationGroupAuditHistoryManager
    {
        /// <summary>
        /// Field name that marks an entry for translation, and also the prefix of every key in the
        /// lookup, so the two must stay equal.
        /// </summary>
        public const string StatusKey = "Status";
        private readonly IAuditHistoryRepository _auditHistoryRepository = auditHistoryRepository;
        private readonly ITranslationService _translationService = translationService;

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int calculationGroupId)
        {
            var history = await _auditHistoryRepository.GetCalculationGroupHistoryAsync(calculationGroupId).ConfigureAwait(false);
            // Built once per call, so each call makes four translation requests however many
            // entries there are.
            var localDictionary = BuildLocalDictionary();
            // ToList runs the projection right away, so the entries are already translated when
            // the caller gets them.
            return history.Select(x =>
            {
                var translationRequired = false;
                if (x.Field == StatusKey)
                {
                    translationRequired = true;
                }

                if (translationRequired)
                {
                    if (!string.IsNullOrEmpty(x.NewValue))
                    {
                        // The key joins field and value, e.g. Field "Status" with NewValue
                        // "Active" gives "Status_Active". Only Deleted, Active, Archived and
                        // Unapproved have keys, and any other value makes the indexer throw
                        // KeyNotFoundException.
                        x.NewValue = localDictionary[x.Field + "_" + x.NewValue];
                    }

                    // An empty or null previous value is left as it is, for example on an entry
                    // with no earlier status.
                    if (!string.IsNullOrEmpty(x.PreviousValue))
                    {
                        x.PreviousValue = localDictionary[x.Field + "_" + x.PreviousValue];
                    }
                }

                // The same entry object is returned, now holding translated values, rather than a
                // copy.
                return x;
            }).ToList();
        }

        /// <summary>
        /// Maps "Status_&lt;raw value&gt;" to the translated word for each of the four status
        /// values.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                [StatusKey + "_Deleted"] = _translationService.GetTranslation("Deleted"),
                [StatusKey + "_Active"] = _translationService.GetTranslation("Active"),
                [StatusKey + "_Archived"] = _translationService.GetTranslation("Archived"),
                [StatusKey + "_Unapproved"] = _translationService.GetTranslation("Unapproved")
            };
        }
    }
}
