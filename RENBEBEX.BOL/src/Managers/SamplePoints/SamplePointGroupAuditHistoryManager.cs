/*
 * Loads a sample point group's audit trail and rewrites its entries for display before returning
 * them. Fields written as "UDF" plus a number are renamed to the matching active user-defined
 * field label for sample point groups. Old and new values of Status entries are replaced with
 * translated status names. The repository entries, the active user-defined fields and a four-entry
 * status translation table are fetched first; then each entry is changed in place and returned in
 * the repository's order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.SamplePoints;

public class SamplePointGroupAuditHistoryManager : ISamplePointGroupAuditHistoryManager
{
    /// <summary>
    /// The check against this name is exact and case-sensitive. It is also the prefix of every key
    /// built in BuildLocalDictionary, so the two must stay in step.
    /// </summary>
    public const string StatusKey = "Status";
    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;
    private readonly IUserDefinedFieldManager _userDefinedFieldManager;

    public SamplePointGroupAuditHistoryManager(
        IAuditHistoryRepository auditHistoryRepository,
        ITranslationService translationService,
        IUserDefinedFieldManager userDefinedFieldManager
    )
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
        _userDefinedFieldManager = userDefinedFieldManager;
    }
    
    /// <summary>
    /// The result is built once, mutating the repository's AuditHistory objects before it is
    /// returned, so enumerating it again does not rewrite them.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int samplePointGroupId)
    {
        IEnumerable<AuditHistory> auditHistory = await _auditHistoryRepository.GetSamplePointGroupHistoryAsync(samplePointGroupId)
            .ConfigureAwait(false);
        IEnumerable<KeyValuePair<int, string>> userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.SamplePointGroup)
            .ConfigureAwait(false);
        // Built once per call, so each status translation is fetched once and not once for every
        // entry.
        Dictionary<string, string> dictionary = BuildLocalDictionary();

        return auditHistory.Select(x =>
        {
            bool translate = false;
            if (x.Field == StatusKey)
            {
                translate = true;
            }
            
            // Unlike the Status check, this match ignores case. For example, "udf12" becomes
            // "UDF12", then "12", then 12. If active field 12 exists, Field takes its label;
            // otherwise Field is left as it is. A suffix that is not an integer makes int.Parse
            // throw. The values of these entries are never translated.
            if (x.Field.ToUpperInvariant().StartsWith("UDF"))
            {
                int udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                if (userDefinedFields.Any(u => u.Key == udfKey))
                {
                    x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                }
            }
            else if (translate)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // The lookup key is field plus value, e.g. "Status_Active" maps to the
                    // translation of "Active". A value outside the four statuses, or one in
                    // different casing, makes the indexer throw KeyNotFoundException. Null or
                    // empty values are left unchanged.
                    x.NewValue = dictionary[x.Field + "_" + x.NewValue];
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = dictionary[x.Field + "_" + x.PreviousValue];
                }
            }
            return x;
        }).ToList();
    }

    /// <summary>
    /// Maps "Status_&lt;name&gt;" to the translated name for Deleted, Active, Archived and
    /// Unapproved, using the same key format as the lookups above.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>
        {
            { $"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted") },
            { $"{StatusKey}_Active", _translationService.GetTranslation("Active") },
            { $"{StatusKey}_Archived", _translationService.GetTranslation("Archived") },
            { $"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved") }
        };
    }   
}
