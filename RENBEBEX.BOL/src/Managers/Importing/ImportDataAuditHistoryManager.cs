/*
 * Prepares an import row's audit history for display by loading the raw audit entries and
 * rewriting each one in place. Message-log entries get their translated text, with a single {0}
 * placeholder filled from the entry's own value or from an object name loaded through the message
 * argument repository. User-defined field entries get their field code replaced by the field's
 * active display name, and culture and date entries get readable values. The active user-defined
 * fields for data and the object-name dictionary are both loaded before the rewrite, so per-row
 * work makes no repository calls, only translations.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Importing;

public class ImportDataAuditHistoryManager : IImportDataAuditHistoryManager
{
    public const string StatusKey = "Status";
    public const string ImportStatusKey = "ImportStatus";
    /// <summary>
    /// These names are matched exactly and case-sensitively against an entry's Field in
    /// GetHistoryAsync; an entry whose Field equals one of the three date names has both its values
    /// reformatted by ConvertDateTime.
    /// </summary>
    public const string DateField = "Date";
    public const string EndDateField = "EndDate";
    public const string AnalysisDateField = "Analysis";
    public const string CultureField = "Culture";

    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly ITranslationService _translationService;
    private readonly IImportMessageArgumentRepository _importMessageArgumentRepository;
    private readonly IUserDefinedFieldManager _userDefinedFieldManager;

    public ImportDataAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository,
        ITranslationService translationService,
        IImportMessageArgumentRepository importMessageArgumentRepository,
        IUserDefinedFieldManager userDefinedFieldManager)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _translationService = translationService;
        _importMessageArgumentRepository = importMessageArgumentRepository;
        _userDefinedFieldManager = userDefinedFieldManager;
    }

    /// <summary>
    /// Each row is rewritten once, before the result is returned, using the field list and name
    /// lookup loaded beforehand.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(long importDataId)
    {
        var result = await _auditHistoryRepository.GetImportDataHistoryAsync(importDataId).ConfigureAwait(false);

        // Get the user defined fields from the database
        var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(Domain.Enums.Objects.ObjectType.Datum).ConfigureAwait(false);

        Dictionary<string, string> dictionary = BuildLocalDictionary();
        await LoadObjectNamesAsync(importDataId, dictionary).ConfigureAwait(false);

        return result.Select(x =>
        {
            // Message-log entries carry a resource key, and NewValue is overwritten with its
            // translation, so whatever the repository put in NewValue is replaced.
            if (x.AuditType == AuditType.MessageLog)
            {
                x.NewValue = _translationService.GetTranslation(x.ResourceKey);
                if (x.NewValue.Contains("{0}"))
                {
                    // Only one argument is supplied, taken from the first set value in the order
                    // IntValue, TextValue, DateValue, then object name; e.g. "Row {0} rejected"
                    // with IntValue 5 becomes "Row 5 rejected". An object key missing from the
                    // dictionary leaves arg null, which string.Format renders as an empty string.
                    var arg = string.Empty;
                    if (x.IntValue.HasValue)
                    {
                        arg = x.IntValue.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else if (!string.IsNullOrEmpty(x.TextValue))
                    {
                        arg = x.TextValue;
                    }
                    else if (x.DateValue != null)
                    {
                        arg = x.DateValue.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    }
                    else if (x.ObjectType != null)
                    {
                        dictionary.TryGetValue($"{x.ObjectType}::{x.ObjectId}", out arg);
                    }

                    x.NewValue = string.Format(System.Globalization.CultureInfo.CurrentCulture, x.NewValue, arg);
                }
            }
            else if (x.Field.ToUpperInvariant().StartsWith("UDF"))
            {
                // Every "UDF" is stripped from the upper-cased code and the rest must parse as an
                // integer key, e.g. "udf12" becomes 12; when no active field has that key the
                // Field is left as it was.
                var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), System.Globalization.CultureInfo.InvariantCulture);
                if (userDefinedFields.Any(u => u.Key == udfKey))
                {
                    x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                }
            }
            else
            {
                switch (x.Field)
                {
                    case CultureField:
                        if (!string.IsNullOrEmpty(x.NewValue))
                        {
                            // Hyphens are removed to build the resource key, so "en-GB" is looked
                            // up as "Language_enGB"; empty values are skipped so no bare
                            // "Language_" key is requested.
                            x.NewValue = _translationService.GetTranslation("Language_" + x.NewValue.Replace("-", string.Empty));
                        }

                        if (!string.IsNullOrEmpty(x.PreviousValue))
                        {
                            x.PreviousValue = _translationService.GetTranslation("Language_" + x.PreviousValue.Replace("-", string.Empty));
                        }

                        break;
                    case DateField:
                    case EndDateField:
                    case AnalysisDateField:
                        x.NewValue = ConvertDateTime(x.NewValue);
                        x.PreviousValue = ConvertDateTime(x.PreviousValue);
                        break;
                    default:
                        // nothing to do
                        break;
                }
            }

            return x;
        }).ToList();
    }

    private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>();
    }

    private async Task LoadObjectNamesAsync(long importDataId, Dictionary<string, string> dictionary)
    {
        var importArgs = await _importMessageArgumentRepository
            .GetForImportDataAsync(importDataId)
            .ConfigureAwait(false);

        foreach (var importArg in importArgs)
        {
            // Keys use the same "ObjectType::ObjectId" text that GetHistoryAsync looks up;
            // Dictionary.Add throws if the same pair appears twice among the arguments.
            dictionary.Add($"{importArg.ObjectType}::{importArg.ObjectId}", importArg.Name);
        }
    }

    /// <summary>
    /// Values that parse under the current culture are rewritten as long date plus short time in
    /// that culture, e.g. a parsed date becomes its long date text, a space, then its short time;
    /// empty or unparseable values come back unchanged.
    /// </summary>
    private string ConvertDateTime(string value)
    {
        // try parse the value and if it's succesful then convert the value to the current culture
        if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out DateTime result))
        {
            value = result.ToLongDateString() + " " + result.ToShortTimeString();
        }

        return value;
    }
}
