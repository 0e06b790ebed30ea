/*
 * Turns the raw audit rows of one sample point into display rows. It loads the rows, the active
 * user-defined fields for sample points and a table of six translated values, then edits each row
 * in place. Fields named like "UDF12" are renamed through the user-defined field with key 12. The
 * old and new values of the "Status" and "Key" fields are replaced with their translations. Other
 * rows pass through unchanged.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;

namespace RENBEBEX.BOL.Managers.SamplePoints
{
    public class SamplePointAuditHistoryManager : ISamplePointAuditHistoryManager
    {
        /// <summary>
        /// Audit field whose old and new values are stored as status words and shown translated;
        /// the switch match is case-sensitive.
        /// </summary>
        public const string StatusKey = "Status";

        /// <summary>
        /// Audit field whose old and new values are "Checked" or "Unchecked" and are shown
        /// translated.
        /// </summary>
        public const string KeySamplePointKey = "Key";

        private readonly IAuditHistoryRepository _auditHistoryRepository;

        private readonly ITranslationService _translationService;

        private readonly IUserDefinedFieldManager _userDefinedFieldManager;

        public SamplePointAuditHistoryManager(
            IAuditHistoryRepository auditHistoryRepository,
            ITranslationService translationService,
            IUserDefinedFieldManager userDefinedFieldManager)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _userDefinedFieldManager = userDefinedFieldManager;
        }

        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int samplePointId)
        {
            var auditHistory = await _auditHistoryRepository.GetSamplePointHistoryAsync(samplePointId).ConfigureAwait(false);

            var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.SamplePoint).ConfigureAwait(false);

            // Built anew on each call, so the translation service is asked six times per history
            // request, not once per row.
            var localDictionary = BuildLocalDictionary();

            // The result is materialised, so the rows are changed once, before this method returns.
            return auditHistory.Select(x =>
            {
                var keyHasValue= false;

                // Only an exact match on "Status" or "Key" marks the row's values for translation;
                // neither name starts with "UDF", so such rows always reach the else branch.
                switch (x.Field)
                {
                    case StatusKey:
                    case KeySamplePointKey:
                        keyHasValue = true;
                        break;

                    default:
                        break;
                }

                // The prefix test ignores case, so "udf7" is treated like "UDF7". int.Parse throws
                // if what remains after removing "UDF" is not a whole number.
                if (x.Field.ToUpperInvariant().StartsWith(("UDF")))
                {
                    // Example: "Udf12" is upper-cased to "UDF12", "UDF" is removed to leave "12",
                    // and the key parsed is 12.
                    var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);

                    // If no active field has that key, the row keeps its raw "UDFn" name.
                    if (userDefinedFields.Any(u => u.Key == udfKey))
                    {
                        x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                    }
                }
                else
                {
                    if (keyHasValue)
                    {
                        // Empty or null values are left as they are. Any other value must be one
                        // of the words in the local table, e.g. "Status" with "Archived" looks up
                        // "Status_Archived". A word outside the table makes the indexer throw
                        // KeyNotFoundException.
                        if (!string.IsNullOrEmpty(x.NewValue))
                        {
                            x.NewValue = localDictionary[$"{x.Field}_{x.NewValue}"];
                        }

                        if (!string.IsNullOrEmpty(x.PreviousValue))
                        {
                            x.PreviousValue = localDictionary[$"{x.Field}_{x.PreviousValue}"];
                        }
                    }
                }

                return x;
            }).ToList();
        }

        /// <summary>
        /// Keys join the field name and the stored word with an underscore, matching the lookup in
        /// GetHistoryAsync; Add would throw on a repeated key.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            var dictionary = new Dictionary<string, string>();

            // status key
            dictionary.Add($"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted"));
            dictionary.Add($"{StatusKey}_Active", _translationService.GetTranslation("Active"));
            dictionary.Add($"{StatusKey}_Archived", _translationService.GetTranslation("Archived"));
            dictionary.Add($"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved"));

            // check key
            dictionary.Add($"{KeySamplePointKey}_Checked", _translationService.GetTranslation("Checked"));
            dictionary.Add($"{KeySamplePointKey}_Unchecked", _translationService.GetTranslation("Unchecked"));

            return dictionary;
        }
    }
}
