/*
 * Turns a contact's raw audit history into display form. Entries for the Status field have their
 * stored old and new values replaced with translated status labels. Every other entry is returned
 * unchanged. The lookup table is built once per call from the translation service and keyed by
 * field name plus raw value.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Contacts;

public class ContactAuditHistoryManager : IContactAuditHistoryManager, IAuditHistoryManager
{
    /// <summary>
    /// Field name that marks an audit entry as a status change; it is also the prefix of every
    /// lookup key, so changing it affects both.
    /// </summary>
    public const string StatusKey = "Status";

    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;

    public ContactAuditHistoryManager(
        IAuditHistoryRepository auditHistoryRepository,
        ITranslationService translationService)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
    {
        var auditHistory = await _auditHistoryRepository.GetContactHistoryAsync(id).ConfigureAwait(false);

        var items = BuildLocalDictionary();

        // Entries are modified in place, and ToList runs the projection immediately, so
        // translation is done before the result is returned. Example: Field Status with NewValue
        // Archived builds the key Status_Archived and takes the translated Archived label.
        return auditHistory.Select(x =>
        {
            var isStatusProperty = false;

            if (x.Field == StatusKey)
            {
                isStatusProperty = true;
            }

            if (isStatusProperty)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // A status value other than Deleted, Active, Archived or Unapproved has no key
                    // here, and the dictionary indexer then throws KeyNotFoundException.
                    x.NewValue = items[x.Field + "_" + x.NewValue];
                }

                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = items[x.Field + "_" + x.PreviousValue];
                }
            }

            return x;
        }).ToList();
    }

    private Dictionary<string, string> BuildLocalDictionary()
    {
        var items = new Dictionary<string, string>()
        {
            { $"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted") },
            { $"{StatusKey}_Active", _translationService.GetTranslation("Active") },
            { $"{StatusKey}_Archived", _translationService.GetTranslation("Archived") },
            { $"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved") },
        };

        return items;
    }
}
