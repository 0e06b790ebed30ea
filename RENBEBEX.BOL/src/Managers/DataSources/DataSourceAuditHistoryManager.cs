/*
 * Loads the audit trail of one data source and rewrites it for display. Rows whose field name
 * starts with UDF are renamed to the matching active user-defined field's value. Values of the
 * Status and show-in-MP fields are replaced with translated labels. The translations are fetched
 * once per call into a local dictionary keyed by field name and raw value, and the rows are then
 * projected into a list.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Managers.DataSources;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.DataSources;

public class DataSourceAuditHistoryManager : IDataSourceAuditHistoryManager
{
    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;
    private readonly IUserDefinedFieldManager _userDefinedFieldManager;

    /// <summary>
    /// These constants must equal the audit rows' Field text exactly, because the switch below
    /// compares case-sensitively. They also form the key prefixes in BuildLocalDictionary.
    /// </summary>
    public const string StatusKey = "Status";
    public const string ShowInMpFieldKey = "ShowThisInTheMPFieldDataEntrySystem";
                    
    public DataSourceAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService, IUserDefinedFieldManager userDefinedFieldManager)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
        _userDefinedFieldManager = userDefinedFieldManager;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
    {
        var result = await _auditHistoryRepository.GetDataSourceHistoryAsync(id).ConfigureAwait(false);
        // Only active user-defined fields for data sources are loaded, so history rows that refer
        // to inactive ones keep their raw field name.
        var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.DataSource).ConfigureAwait(false);

        var dictionary = BuildLocalDictionary();
        // The rows are changed once, before the result is returned.
        return result.Select(x =>
        {
            var shouldTranslate = false;
            switch (x.Field)
            {
                case StatusKey :
                    shouldTranslate = true;
                    break;
                case ShowInMpFieldKey :
                    shouldTranslate = true;
                    break;
            }

            // The UDF test ignores case, and the number is whatever remains after every "UDF" is
            // removed, so "udf12" gives 12. A remainder that is not an integer makes int.Parse
            // throw FormatException. UDF rows are renamed only, and their values are never
            // translated.
            if (x.Field.ToUpperInvariant().StartsWith("UDF")) 
            {
                var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                if (userDefinedFields.Any(u => u.Key == udfKey))
                {
                    x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                }
            }
            else
            {
                if (shouldTranslate)
                {
                    if (!string.IsNullOrEmpty(x.NewValue))
                    {
                        // Keys are built as field, underscore, raw value, for example
                        // "Status_Active". A value with no entry in the dictionary makes the
                        // indexer throw KeyNotFoundException, while null or empty values are left
                        // unchanged.
                        x.NewValue = dictionary[$"{x.Field}_{x.NewValue}"];
                    }

                    if (!string.IsNullOrEmpty(x.PreviousValue))
                    {
                        x.PreviousValue = dictionary[$"{x.Field}_{x.PreviousValue}"];
                    }
                }
            }
            
            return x;
        }).ToList();

    }

    /// <summary>
    /// Each call asks the translation service for all six labels, whether or not the history
    /// contains those values.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>
        {
            {$"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted")},
            {$"{StatusKey}_Active", _translationService.GetTranslation("Active")},
            {$"{StatusKey}_Archived", _translationService.GetTranslation("Archived")},
            {$"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved")},
            {$"{ShowInMpFieldKey}_Checked", _translationService.GetTranslation("Checked")},
            {$"{ShowInMpFieldKey}_Unchecked", _translationService.GetTranslation("Unchecked")},
        };
    }
}
