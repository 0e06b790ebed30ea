/*
 * Loads a document's audit history entries from the repository and replaces the raw values of
 * entries whose field is Status with translated text before returning them. On each call a small
 * dictionary is built from the translation service, keyed by field name, an underscore and the raw
 * value. Each Status entry's new and previous values are looked up in that dictionary, and entries
 * for other fields are returned unchanged.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Documents
{
    public class DocumentAuditHistoryManager : IDocumentAuditHistoryManager
    {
        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;

        /// <summary>
        /// Only entries with this field name are translated; it is also the prefix of every key in
        /// the lookup dictionary.
        /// </summary>
        public const string StatusKey = "Status";

        public DocumentAuditHistoryManager(
            IAuditHistoryRepository auditHistoryRepository,
            ITranslationService translationService)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int documentId)
        {
            var auditHistory = await _auditHistoryRepository.GetDocumentHistoryAsync(documentId).ConfigureAwait(false);
            // Built on every call, so the translation service is asked for all three texts even
            // when no entry needs them.
            var localDictionary = BuildLocalDictionary();
            // The items are changed in place once, before the result is returned.
            return auditHistory.Select(x =>
            {
                var translate = false;
                switch (x.Field)
                {
                    case StatusKey:
                        translate = true;
                        break;
                }

                // Translate the value
                if (translate)
                {
                    if (!string.IsNullOrEmpty(x.NewValue))
                    {
                        // For example, field Status with value Active forms the key Status_Active;
                        // a Status value other than Deleted, Active or Unapproved is not in the
                        // dictionary, and the indexer throws KeyNotFoundException.
                        x.NewValue = localDictionary[x.Field + "_" + x.NewValue];
                    }
                    if (!string.IsNullOrEmpty(x.PreviousValue))
                    {
                        x.PreviousValue = localDictionary[x.Field + "_" + x.PreviousValue];
                    }
                }

                return x;
            }).ToList();
        }

        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new()
            {
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },
            };
        }
    }
}
