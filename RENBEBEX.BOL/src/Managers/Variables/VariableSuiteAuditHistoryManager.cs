/*
 * Loads the audit history of a variable suite and rewrites its rows for display. "UDF" fields are
 * renamed to the matching active user-defined field. Status values are mapped to translated labels
 * through a dictionary built once per call. Rows are changed in place, and the result is built
 * into a list.
 */
using System.Globalization;

using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Variables;

public class VariableSuiteAuditHistoryManager: IVariableSuiteAuditHistoryManager
{
    #region Dictionary keys

    /// <summary>
    /// Compared case-sensitively with AuditHistory.Field.
    /// </summary>
    public const string StatusKey = "Status";

    #endregion

    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;
    private readonly IUserDefinedFieldManager _userDefinedFieldManager;

    public VariableSuiteAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService, IUserDefinedFieldManager userDefinedFieldManager)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
        _userDefinedFieldManager = userDefinedFieldManager;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int variableSuiteId)
    {
        var auditHistory = (await _auditHistoryRepository.GetVariableSuiteHistoryAsync(variableSuiteId)
            .ConfigureAwait(false))!;

        var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.VariableSuite)
            .ConfigureAwait(false);

        // Built once per call, so each status label is translated once rather than once per row.
        var dictionary = BuildLocalDictionary();

        return auditHistory.Select(x =>
        {
            var translate = false;

            if (x.Field == StatusKey)
            {
                translate = true;
            }
            
            // As with variables, the test ignores case and every "UDF" is stripped, so "UDF7"
            // gives key 7. A non-integer suffix makes int.Parse throw, and an unknown key keeps
            // the raw name.
            if (x.Field.ToUpperInvariant().StartsWith("UDF"))
            {
                var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                if (userDefinedFields.Any(u => u.Key == udfKey))
                {
                    x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                }
            }
            else if (translate)
            {
                // Null or empty values are skipped, so a row recording a first status keeps its
                // blank previous value.
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // Keys take the form "Status_Active". A status outside Deleted, Active or
                    // Unapproved throws KeyNotFoundException.
                    x.NewValue = dictionary[x.Field + "_" +  x.NewValue];
                }
                // The previous value uses the same lookup and fails the same way on an unknown
                // status.
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = dictionary[x.Field + "_" + x.PreviousValue];
                }
            }

            return x;
        }).ToList();
    }

    /// <summary>
    /// Keys are built from StatusKey so they match the Field + "_" + value lookup. For example,
    /// "Status_Active" maps to the translation of "Active". Only these three statuses have entries.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        var variableStatus = new Dictionary<string, string> {
            {$"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted") },
            {$"{StatusKey}_Active", _translationService.GetTranslation("Active") },
            {$"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved") }
         };

        return variableStatus;
    }
}
