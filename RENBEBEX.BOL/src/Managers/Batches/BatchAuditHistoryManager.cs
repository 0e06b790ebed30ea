/*
 * Turns the stored audit rows of one batch into display text. GetHistoryAsync loads the rows,
 * builds a lookup of translated status labels, adds the names of objects referenced by the batch's
 * import messages, and then rewrites each row in place. Message-log rows get their translated
 * resource text with one argument filled in. Changes to the Status or ImportStatus fields get
 * their old and new values replaced by labels. BuildLocalDictionary and LoadObjectNamesAsync exist
 * only to fill that one shared lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Interfaces.Managers.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Batches
{
    /// <summary>
    /// Holds no per-call state: each GetHistoryAsync call builds its own lookup dictionary, so
    /// calls for different batches share no labels or object names.
    /// </summary>
    public class BatchAuditHistoryManager : IBatchAuditHistoryManager
    {

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;
        private readonly IImportMessageArgumentRepository _importMessageArgumentRepository;

        public BatchAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService, IImportMessageArgumentRepository importMessageArgumentRepository)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _importMessageArgumentRepository = importMessageArgumentRepository;
        }

        /// <summary>
        /// Field name used for changes to an object's Status. It is both a switch label and the
        /// prefix of the Status keys in the lookup, such as "Status_Deleted", so the two must keep
        /// the same text.
        /// </summary>
        public const string StatusKey = "Status";
        /// <summary>
        /// Resolves to the text "ImportStatus". That matches the Field value of audit rows for this
        /// batch property and the prefix of the import status keys, which end in the status's
        /// integer value.
        /// </summary>
        public const string ImportStatusKey = nameof(Domain.Batches.Batch.ImportStatus);

        /// <summary>
        /// Rows are translated and mutated once, before the result is returned, so enumerating it
        /// twice does not format already translated values again.
        /// </summary>
        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int batchId)
        {
            // The rows keep the order and count the repository returns; only NewValue and
            // PreviousValue are rewritten.
            var auditHistory = await _auditHistoryRepository.GetBatchHistoryAsync(batchId).ConfigureAwait(false);
            // Both dictionaries must be filled before the projection runs, because the lambda
            // reads them.
            var localDictionary = BuildLocalDictionary();
            // Object keys take the form "{ObjectType}::{ObjectId}" and always contain "::", while
            // status keys use "_" and never contain "::", so the two kinds can share one
            // dictionary.
            await LoadObjectNamesAsync(batchId, localDictionary).ConfigureAwait(false);

            return auditHistory.Select(x =>
            {
                // A missing AuditType counts as the enum's default value, so a row without one is
                // handled as a field change unless that default is MessageLog.
                if (x.AuditType.GetValueOrDefault() == AuditType.MessageLog)
                {
                    // The stored NewValue of a message-log row is discarded; the text shown always
                    // comes from translating ResourceKey.
                    x.NewValue = _translationService.GetTranslation(x.ResourceKey);

                    // Translations for message-log keys may use only the "{0}" placeholder,
                    // because one argument is supplied and string.Format throws FormatException
                    // for a higher index. A text with no "{0}" is shown as translated.
                    if (x.NewValue.Contains("{0}"))
                    {
                        // The argument comes from the first source that is set, in this order:
                        // IntValue, non-empty TextValue, DateValue, then the object-name lookup.
                        // For example, a row with IntValue 12 and TextValue "abc" uses "12".
                        var value = string.Empty;

                        if (x.IntValue.HasValue)
                        {
                            // Numbers and dates are formatted in the current culture, so the same
                            // row reads differently under different culture settings.
                            value = x.IntValue.GetValueOrDefault().ToString(CultureInfo.CurrentCulture);
                        }
                        else if (!string.IsNullOrEmpty(x.TextValue))
                        {
                            value = x.TextValue;
                        }
                        else if (x.DateValue.HasValue)
                        {
                            value = x.DateValue.Value.ToString(CultureInfo.CurrentCulture);
                        }
                        else if (x.ObjectType.HasValue)
                        {
                            // If no name was loaded for this object, TryGetValue leaves value
                            // null, and string.Format renders null as empty. A row with none of
                            // the four sources also gets an empty argument.
                            localDictionary.TryGetValue($"{x.ObjectType}::{x.ObjectId}", out value);
                        }

                        x.NewValue = string.Format(CultureInfo.CurrentCulture, x.NewValue, value);
                    }
                }
                else
                {
                    var translatableFields = false;

                    // Only the Status and ImportStatus fields are translated; any other field
                    // keeps its stored old and new values.
                    switch (x.Field)
                    {
                        case StatusKey:
                        case ImportStatusKey: translatableFields = true; break;
                    }

                    if (translatableFields)
                    {
                        if(!string.IsNullOrEmpty(x.NewValue))
                        {
                            // The indexer throws KeyNotFoundException for a value that has no
                            // entry, so every status value these fields can hold needs a line in
                            // BuildLocalDictionary. Null or empty values skip the lookup.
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
        /// Rebuilt on each call through the translation service, so labels follow whatever language
        /// it returns at that moment. Status entries are keyed by enum member name and import
        /// status entries by integer value. Initial maps to an empty label, so a change from
        /// Initial shows a blank previous value. Each listed import status needs a distinct
        /// integer, because the initializer calls Add, which throws on a duplicate key.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                { $"{StatusKey}_{Domain.Enums.Objects.Status.Deleted}", _translationService.GetTranslation("Deleted") },
                { $"{StatusKey}_{Domain.Enums.Objects.Status.Active}", _translationService.GetTranslation("Active") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Initial}", string.Empty },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Unknown}", _translationService.GetTranslation("Unknown") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Failed}", _translationService.GetTranslation("Failed") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedDuplicates}", _translationService.GetTranslation("FailedDuplicates") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedIncorrectStructure}", _translationService.GetTranslation("FailedIncorrectStructure") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedUnresolved}", _translationService.GetTranslation("FailedUnresolved") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedInvalidRecords}", _translationService.GetTranslation("FailedInvalidRecords") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PartialFailureDuplicates}", _translationService.GetTranslation("PartialFailureDuplicates") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PartialFailureInvalidRecords}", _translationService.GetTranslation("PartialFailureInvalidRecords") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PartialFailureUnresolved}", _translationService.GetTranslation("PartialFailureUnresolved") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Uncommitted}", _translationService.GetTranslation("Uncommitted") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.uncommittedDuplicates}", _translationService.GetTranslation("UncommittedDuplicates") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.UncommittedUnresolved}", _translationService.GetTranslation("UncommittedUnresolved") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.UncommittedInvalidRecords}", _translationService.GetTranslation("UncommittedInvalidRecords") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Success}", _translationService.GetTranslation("Success") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.SuccessAwaitingValidation}", _translationService.GetTranslation("SuccessAwaitingValidation") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Validated}", _translationService.GetTranslation("Validated") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Invalidated}", _translationService.GetTranslation("Invalidated") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Removed}", _translationService.GetTranslation("Removed") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Pending}", _translationService.GetTranslation("Pending") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PartialCommitted}", _translationService.GetTranslation("PartiallyCommitted") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.SuccessManual}", _translationService.GetTranslation("ManualSuccess") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.RejectedDueToFilter}", _translationService.GetTranslation("RejectedDueToFilter") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.RawFileCaptured}", _translationService.GetTranslation("RawFileCaptured") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PreProcessorSuccessful}", _translationService.GetTranslation("PreProcessorSuccessful") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PreProcessorAborted}", _translationService.GetTranslation("PreProcessorAborted") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PreProcessUnknownError}", _translationService.GetTranslation("PreProcessorUnknownError") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PreProcessorNotRequired}", _translationService.GetTranslation("PreProcessorNotRequired") },

                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToMigrateFile}", _translationService.GetTranslation("FailedToMigrateFile") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedUnsupportedImporterType}", _translationService.GetTranslation("FailedImporterTypeNotSupported") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedValueColumnMissing}", _translationService.GetTranslation("FailedValueColumnMissing") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToTransfer}", _translationService.GetTranslation("FailedToTransfer") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToInitialiseTransfer}", _translationService.GetTranslation("FailedToInitialiseTransfer") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToConvertToTable}", _translationService.GetTranslation("FailedToConvertToTable") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedErrorUnknownAtHeaderSearch}", _translationService.GetTranslation("FailedErrorUnknownAtHeaderSearch") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToFindHeaderRow}", _translationService.GetTranslation("FailedToFindHeaderRow") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToCombineHeaderRows}", _translationService.GetTranslation("FailedToCombineHeaderRows") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToApplyHeaderAliases}", _translationService.GetTranslation("FailedToApplyHeaderAliases") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToMapColumnTypes}", _translationService.GetTranslation("FailedToMapColumnTypes") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.PartialFailureErrorUnknownDate}", _translationService.GetTranslation("PartialFailureErrorUnknownDate") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.FailedToCommit}", _translationService.GetTranslation("FailedToCommit") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.DuplicateOfPreviousFile}", _translationService.GetTranslation("DuplicateOfPreviousFile") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.Imported}", _translationService.GetTranslation("Imported") },
                { $"{nameof(Domain.Batches.Batch.ImportStatus)}_{(int)Domain.Enums.Importing.ImportStatus.CompletedWithErrorsWaitingToBeImported}", _translationService.GetTranslation("CompletedWithErrorsWaitingToBeImported") }
            };
        }

        /// <summary>
        /// Stores each argument's name under the same "{ObjectType}::{ObjectId}" key shape that the
        /// message-log branch builds from an audit row. A match needs both sides to render the type
        /// and id as the same text.
        /// </summary>
        private async Task LoadObjectNamesAsync(int batchId, Dictionary<string, string> dictionary)
        {
            var list = await _importMessageArgumentRepository.GetForBatchAsync(batchId).ConfigureAwait(false);

            foreach (var item in list)
            {
                // Add throws ArgumentException if two arguments share an object type and id, so
                // those pairs must be unique within a batch.
                dictionary.Add($"{item.ObjectType}::{item.ObjectId}", item.Name);
            }
        }
    }
}
