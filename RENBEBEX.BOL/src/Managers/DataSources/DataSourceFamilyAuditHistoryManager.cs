/*
 * Loads the audit trail of one data source family and replaces raw Status values with translated
 * labels before returning the rows as a list. The labels are fetched once per call into a
 * dictionary keyed by field name and raw value.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;

namespace RENBEBEX.BOL.Managers.DataSources;

public class DataSourceFamilyAuditHistoryManager : IDataSourceFamilyAuditHistoryManager
{
    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;
    public const string StatusKey = "Status";
                    
    public DataSourceFamilyAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int dataSourceFamilyId)
    {
        var result = await _auditHistoryRepository.GetDataSourceFamilyHistoryAsync(dataSourceFamilyId).ConfigureAwait(false);
        var dictionary = BuildLocalDictionary();
        // The projection changes the repository's rows in place once, before the result is
        // returned.
        return result.Select(x =>
        {
            var shouldTranslate = false;
            // Only the exact, case-sensitive field name "Status" is translated, and every other
            // row passes through unchanged.
            if (x.Field == StatusKey)
            {
                shouldTranslate = true;
            }

            if (shouldTranslate)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // A NewValue of "Active" is looked up as "Status_Active". A status other than
                    // Deleted, Active or Unapproved has no key, so the indexer throws
                    // KeyNotFoundException. Null or empty values are skipped.
                    x.NewValue = dictionary[$"{x.Field}_{x.NewValue}"];
                }

                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = dictionary[$"{x.Field}_{x.PreviousValue}"];
                }
            }

            return x;
        }).ToList();

    }
    
     /// <summary>
     /// This holds three status labels, and unlike the data source version it has no Archived
     /// entry.
     /// </summary>
     private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>
        {
            {$"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted")},
            {$"{StatusKey}_Active", _translationService.GetTranslation("Active")},
            {$"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved")},
        };
    }
}
