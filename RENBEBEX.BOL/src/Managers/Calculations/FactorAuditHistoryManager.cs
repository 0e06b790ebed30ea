/*
 * Reads one factor's audit history and replaces the stored values of the Status and LocationType
 * fields with translated labels, leaving other fields unchanged. The translation table is built on
 * each call and keyed by field name plus stored value.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Calculations;

public class FactorAuditHistoryManager : IFactorAuditHistoryManager
{
    /// <summary>
    /// These field names also form the key prefix in BuildLocalDictionary, so renaming one changes
    /// the dictionary keys with it.
    /// </summary>
    public const string StatusKey = "Status";
    public const string LocationTypeKey = "LocationType";

    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;

    public FactorAuditHistoryManager(
        IAuditHistoryRepository auditHistoryRepository,
        ITranslationService translationService)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int factorId)
    {
        var history = await _auditHistoryRepository.GetFactorHistoryAsync(factorId)
            .ConfigureAwait(false);
        // Built per call, so each call asks the translation service for all eight labels again.
        var localDictionary = BuildLocalDictionary();

        // The relabelling runs once here, mutating the repository items, and the result is
        // materialised so later enumerations see the same labelled items.
        return history.Select(x =>
        {
            var replaceKeys = false;

            switch (x.Field)
            {
                case StatusKey:
                case LocationTypeKey:
                    replaceKeys = true;

                    break;
            }

            if (replaceKeys)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // The key is the field name, an underscore and the stored value; for example,
                    // Field "Status" with NewValue "Active" looks up "Status_Active". A value
                    // absent from the table makes the indexer throw KeyNotFoundException, which
                    // fails the whole call. Null or empty values are skipped and stay as they are.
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

    /// <summary>
    /// Status keys take the enum member names through nameof, so they follow renames of those
    /// members; LocationType keys use fixed code strings.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>
        {
            { StatusKey + "_" + nameof(Domain.Enums.Objects.Status.Deleted),    _translationService.GetTranslation("Deleted") },
            { StatusKey + "_" + nameof(Domain.Enums.Objects.Status.Active),     _translationService.GetTranslation("Active") },
            { StatusKey + "_" + nameof(Domain.Enums.Objects.Status.Archived),   _translationService.GetTranslation("Archived") },
            { StatusKey + "_" + nameof(Domain.Enums.Objects.Status.Unapproved), _translationService.GetTranslation("Unapproved") },

            { LocationTypeKey + "_" + "DBASE", _translationService.GetTranslation("AllLocations") },
            { LocationTypeKey + "_" + "SITES", _translationService.GetTranslation("ValuesPerSite") },
            { LocationTypeKey + "_" + "SAMPT", _translationService.GetTranslation("ValuesPerSamplePoint") },
            { LocationTypeKey + "_" + "GROUP", _translationService.GetTranslation("ValuesPerSamplePointGroup") }
        };
    }
}
