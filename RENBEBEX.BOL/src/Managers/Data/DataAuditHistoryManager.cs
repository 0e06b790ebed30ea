/*
 * Turns the stored audit history of one data record into display text. GetHistoryAsync loads the
 * entries, the active user-defined fields for data, and a lookup dictionary. Each entry is then
 * rewritten in place. Message-log entries get their translated message with a single placeholder
 * filled. Field-change entries get a UDF field name swapped for its display name, or a Status,
 * ThresholdBreach, Calculated or ImportStatus value swapped for translated text. The shared
 * dictionary holds "Field_Value" keys for values and "ObjectType::ObjectId" keys for object names,
 * which come from this record's import message arguments.
 */
using System.Globalization;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.BOL.Managers.Data
{
    public class DataAuditHistoryManager : IDataAuditHistoryManager
    {
        /// <summary>
        /// The switch matches these field names exactly, with case counting. They are also the key
        /// prefixes used in BuildLocalDictionary.
        /// </summary>
        public const string StatusKey = "Status";
        public const string ThresholdBreachKey = "ThresholdBreach";
        public const string CalculatedKey = "Calculated";
        public const string ImportStatusKey = "ImportStatus";

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;
        private readonly IUserDefinedFieldManager _userDefinedFieldManager;
        private readonly IImportMessageArgumentRepository _importMessageArgumentRepository;

        public DataAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService, IUserDefinedFieldManager userDefinedFieldManager, IImportMessageArgumentRepository importMessageArgumentRepository)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
            _userDefinedFieldManager = userDefinedFieldManager;
            _importMessageArgumentRepository = importMessageArgumentRepository;
        }

        /// <summary>
        /// The entries are changed in place once, before the result is returned, so a lookup
        /// failure surfaces here.
        /// </summary>
        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(long dataId)
        {
            var auditHistory = await _auditHistoryRepository.GetDataHistoryAsync(dataId).ConfigureAwait(false);
            var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.Datum).ConfigureAwait(false);
            // The dictionary must be built before LoadObjectNamesAsync adds object names to it.
            var localDictionary = BuildLocalDictionary();
            // A duplicate object key among the arguments makes Dictionary.Add throw, and the whole
            // call fails.
            await LoadObjectNamesAsync(dataId, localDictionary).ConfigureAwait(false);
            return auditHistory.Select(x =>
            {
                if (x.AuditType == AuditType.MessageLog)
                {
                    // ResourceKey is taken as non-null for message-log entries, and its
                    // translation replaces NewValue.
                    x.NewValue = _translationService.GetTranslation(x.ResourceKey!);
                    // Only "{0}" is filled, with one argument. For example, a translation "X {0}"
                    // with IntValue 25 becomes "X 25".
                    if (x.NewValue.Contains("{0}"))
                    {
                        // The sources are tried in order: IntValue, then TextValue, then
                        // DateValue, then the object name. The first one present wins, so an entry
                        // with both IntValue and TextValue shows the number.
                        var prefixValue = string.Empty;
                        if (x.IntValue.HasValue)
                        {
                            prefixValue = x.IntValue.Value.ToString(CultureInfo.CurrentCulture);
                        }
                        else if (!string.IsNullOrEmpty(x.TextValue))
                        {
                            prefixValue = x.TextValue;
                        }
                        else if (x.DateValue.HasValue)
                        {
                            prefixValue = x.DateValue.Value.ToString(CultureInfo.CurrentCulture);
                        }
                        else if (x.ObjectType.HasValue)
                        {
                            // The key must match the format written in LoadObjectNamesAsync. When
                            // no name is found, TryGetValue leaves prefixValue null, and
                            // string.Format renders the placeholder as empty text.
                            localDictionary.TryGetValue($"{x.ObjectType}::{x.ObjectId}", out prefixValue);
                        }

                        x.NewValue = string.Format(CultureInfo.CurrentCulture, x.NewValue, prefixValue);
                    }
                }
                else
                {
                    var shouldLookupResourceKey = x.Field switch
                    {
                        StatusKey => true,
                        ThresholdBreachKey => true,
                        CalculatedKey => true,
                        ImportStatusKey => true,
                        _ => false
                    };

                    // The UDF prefix is checked after upper-casing, so "udf12" becomes "UDF12",
                    // then "12", then id 12. Replace removes every "UDF" in the name, and a
                    // remainder that is not a number makes int.Parse throw FormatException. If no
                    // active field has that id, Field keeps its raw name.
                    if (x.Field.ToUpperInvariant().StartsWith("UDF"))
                    {
                        var id = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                        if (userDefinedFields.Any(u => u.Key == id))
                        {
                            // When two active fields share a key, the first one's name is used.
                            x.Field = userDefinedFields.First(u => u.Key == id).Value;
                        }
                    }
                    else if (shouldLookupResourceKey)
                    {
                        // Values are looked up with the indexer, so a Status, ThresholdBreach,
                        // Calculated or ImportStatus value that is not in the dictionary throws
                        // KeyNotFoundException. Null or empty values are left untouched.
                        if (!string.IsNullOrEmpty(x.NewValue))
                        {
                            // For example, Field "Status" with NewValue "Active" builds the key
                            // "Status_Active" and gets the translation of "Active". ImportStatus
                            // values are looked up by their stored integer text.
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
        /// A new dictionary with fresh translations is built on every GetHistoryAsync call. The
        /// collection initializer uses Add, so every ImportStatus member listed here needs a
        /// distinct integer value other than 0, or construction throws. The "_0" entry maps an
        /// import status of 0 to empty text.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                { $"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted") },
                { $"{StatusKey}_Active", _translationService.GetTranslation("Active") },
                { $"{StatusKey}_Archived", _translationService.GetTranslation("Archived") },
                { $"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved") },
                { $"{ThresholdBreachKey}_Yes", _translationService.GetTranslation("Yes") },
                { $"{ThresholdBreachKey}_No", _translationService.GetTranslation("No") },
                { $"{CalculatedKey}_Calculated", _translationService.GetTranslation(CalculatedKey) },
                { $"{CalculatedKey}_Interpolated", _translationService.GetTranslation("Interpolated") },
                { $"{CalculatedKey}_Aggregated", _translationService.GetTranslation("Aggregated") },
                { $"{CalculatedKey}_No", _translationService.GetTranslation("No") },
                { $"{ImportStatusKey}_0", string.Empty },
                { $"{ImportStatusKey}_{(int)ImportStatus.Unknown}", _translationService.GetTranslation("Unknown") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Failed}", _translationService.GetTranslation("Failed") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedDuplicates}", _translationService.GetTranslation("FailedDuplicates") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedIncorrectStructure}", _translationService.GetTranslation("FailedIncorrectStructure") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedUnresolved}", _translationService.GetTranslation("FailedUnresolved") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedInvalidRecords}", _translationService.GetTranslation("FailedInvalidRecords") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PartialFailureDuplicates}", _translationService.GetTranslation("PartialFailureDuplicates") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PartialFailureInvalidRecords}", _translationService.GetTranslation("PartialFailureInvalidRecords") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PartialFailureUnresolved}", _translationService.GetTranslation("PartialFailureUnresolved") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Uncommitted}", _translationService.GetTranslation("Uncommitted") },
                { $"{ImportStatusKey}_{(int)ImportStatus.uncommittedDuplicates}", _translationService.GetTranslation("UncommittedDuplicates") },
                { $"{ImportStatusKey}_{(int)ImportStatus.UncommittedUnresolved}", _translationService.GetTranslation("UncommittedUnresolved") },
                { $"{ImportStatusKey}_{(int)ImportStatus.UncommittedInvalidRecords}", _translationService.GetTranslation("UncommittedInvalidRecords") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Success}", _translationService.GetTranslation("Success") },
                { $"{ImportStatusKey}_{(int)ImportStatus.SuccessAwaitingValidation}", _translationService.GetTranslation("SuccessAwaitingValidation") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Validated}", _translationService.GetTranslation("Validated") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Invalidated}", _translationService.GetTranslation("Invalidated") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Removed}", _translationService.GetTranslation("Removed") },
                { $"{ImportStatusKey}_{(int)ImportStatus.Pending}", _translationService.GetTranslation("Pending") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PartialCommitted}", _translationService.GetTranslation("PartiallyCommitted") },
                { $"{ImportStatusKey}_{(int)ImportStatus.SuccessManual}", _translationService.GetTranslation("ManualSuccess") },
                { $"{ImportStatusKey}_{(int)ImportStatus.RejectedDueToFilter}", _translationService.GetTranslation("RejectedDueToFilter") },
                { $"{ImportStatusKey}_{(int)ImportStatus.RawFileCaptured}", _translationService.GetTranslation("RawFileCaptured") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PreProcessorSuccessful}", _translationService.GetTranslation("PreProcessorSuccessful") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PreProcessorAborted}", _translationService.GetTranslation("PreProcessorAborted") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PreProcessUnknownError}", _translationService.GetTranslation("PreProcessorUnknownError") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PreProcessorNotRequired}", _translationService.GetTranslation("PreProcessorNotRequired") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToMigrateFile}", _translationService.GetTranslation("FailedToMigrateFile") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedUnsupportedImporterType}", _translationService.GetTranslation("FailedImporterTypeNotSupported") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedValueColumnMissing}", _translationService.GetTranslation("FailedValueColumnMissing") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToTransfer}", _translationService.GetTranslation("FailedToTransfer") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToInitialiseTransfer}", _translationService.GetTranslation("FailedToInitialiseTransfer") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToConvertToTable}", _translationService.GetTranslation("FailedToConvertToTable") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedErrorUnknownAtHeaderSearch}", _translationService.GetTranslation("FailedErrorUnknownAtHeaderSearch") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToFindHeaderRow}", _translationService.GetTranslation("FailedToFindHeaderRow") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToCombineHeaderRows}", _translationService.GetTranslation("FailedToCombineHeaderRows") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToApplyHeaderAliases}", _translationService.GetTranslation("FailedToApplyHeaderAliases") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToMapColumnTypes}", _translationService.GetTranslation("FailedToMapColumnTypes") },
                { $"{ImportStatusKey}_{(int)ImportStatus.PartialFailureErrorUnknownDate}", _translationService.GetTranslation("PartialFailureErrorUnknownDate") },
                { $"{ImportStatusKey}_{(int)ImportStatus.FailedToCommit}", _translationService.GetTranslation("FailedToCommit") },
                { $"{ImportStatusKey}_{(int)ImportStatus.DuplicateOfPreviousFile}", _translationService.GetTranslation("DuplicateOfPreviousFile") },
            };
        }

        /// <summary>
        /// Adds each import message argument's name for this data record under
        /// "ObjectType::ObjectId". Message-log placeholders are then resolved from these keys.
        /// </summary>
        private async Task LoadObjectNamesAsync(long dataId, Dictionary<string, string> dictionary)
        {
            var arguments = await _importMessageArgumentRepository.GetForDataAsync(dataId).ConfigureAwait(false);
            foreach (var argument in arguments)
            {
                dictionary.Add($"{argument.ObjectType}::{argument.ObjectId}", argument.Name);
            }
        }
    }
}
