/*
 * Loads an email rule's audit history and turns stored raw values into readable text, changing the
 * entries in place and returning the same collection. Status and SubjectMatchType values are
 * translated through a dictionary keyed by field name, an underscore and the raw value. Importer
 * values, stored as two integers separated by a colon, are resolved to the importer's name.
 * Importer lookups are awaited one after another, two per Importer entry.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class EmailRuleAuditHistoryManager : IEmailRuleAuditHistoryManager
    {
        private readonly IEmailRuleAuditHistoryRepository _emailRuleAuditHistoryRepository;
        /// <summary>
        /// Given the second integer of an importer code, returns the repository that is then asked
        /// for the importer whose id is the first integer.
        /// </summary>
        private readonly Func<int, IAutoImporterRepository> _funcAutoImporterRepository;
        private readonly ITranslationService _translationService;

        public const string ImporterKey = "Importer";
        public const string SubjectMatchTypeKey = "SubjectMatchType";
        public const string StatusKey = "Status";

        public EmailRuleAuditHistoryManager(
            IEmailRuleAuditHistoryRepository emailRuleAuditHistoryRepository,
            ITranslationService translationService,
            Func<int, IAutoImporterRepository> funcAutoImporterRepository)
        {
            _emailRuleAuditHistoryRepository = emailRuleAuditHistoryRepository;
            _translationService = translationService;
            _funcAutoImporterRepository = funcAutoImporterRepository;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int ruleId)
        {
            var auditHistory = await _emailRuleAuditHistoryRepository.GetHistoryAsync(ruleId).ConfigureAwait(false);
            var localDictionary = BuildLocalDictionary();

            foreach (var history in auditHistory)
            {
                var translate = false;
                var lookupImporter = false;
                switch (history.Field)
                {
                    case StatusKey:
                    case SubjectMatchTypeKey:
                        translate = true;
                        break;
                    case ImporterKey:
                        lookupImporter = true;
                        break;
                }

                // Translate the value
                if (translate)
                {
                    if (!string.IsNullOrEmpty(history.NewValue))
                    {
                        // For example, SubjectMatchType with value Contains forms
                        // SubjectMatchType_Contains; a value missing from the dictionary makes the
                        // indexer throw KeyNotFoundException.
                        history.NewValue = localDictionary[history.Field + "_" + history.NewValue];
                    }
                    if (!string.IsNullOrEmpty(history.PreviousValue))
                    {
                        history.PreviousValue = localDictionary[history.Field + "_" + history.PreviousValue];
                    }
                }

                // Look up the "new" and the "previous" importers involved
                else if (lookupImporter)
                {
                    // A null or empty code comes back as null, and so does a code whose importer
                    // is not found.
                    history.NewValue = await LookupImporterAsync(history.NewValue).ConfigureAwait(false);
                    history.PreviousValue = await LookupImporterAsync(history.PreviousValue).ConfigureAwait(false);
                }
            }

            return auditHistory;
        }

        private async Task<string> LookupImporterAsync(string importerCode)
        {
            if (string.IsNullOrEmpty(importerCode))
            {
                return null;
            }

            // For example, 12:3 parses to [12, 3]. InvariantCulture keeps parsing independent of
            // the current culture, a non-numeric part throws FormatException, and a code without a
            // colon makes parameters[1] throw IndexOutOfRangeException.
            var parameters = importerCode.Split(':').Select(x => int.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            var autoImporter = await _funcAutoImporterRepository(parameters[1]).GetAsync(parameters[0]).ConfigureAwait(false);
            return autoImporter?.Name;
        }

        /// <summary>
        /// Status maps only Deleted and Active here, so any other Status value throws in
        /// GetHistoryAsync.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new()
            {
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "SubjectMatchType_Is", _translationService.GetTranslation("Is") },
                { "SubjectMatchType_Contains", _translationService.GetTranslation("Contains") },
            };
        }
    }
}
