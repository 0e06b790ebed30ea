/*
 * Loads a variable's audit history and rewrites each row for display before returning it. Rows for
 * the physical maximum, physical minimum and less-than multiplier are reparsed and reformatted as
 * numbers. Type and key-variable values go through the translation service. "UDF" fields take the
 * name of the matching active user-defined field. Rows are changed in place, and the result is
 * built into a list.
 */
using System.Globalization;

using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Variables;

public class VariableAuditHistoryManager : IVariableAuditHistoryManager
{
    #region Dictionary keys

    /// <summary>
    /// These match AuditHistory.Field exactly and case-sensitively through the switch in
    /// GetHistoryAsync.
    /// </summary>
    public const string PhysicalMaximumKey = "PhysicalMaximum";
    public const string PhysicalMinimumKey = "PhysicalMinimum";
    public const string KeyVariableKey = "KeyVariable";
    public const string LessThanMultiplierKey = "LessThanMultiplier";
    public const string TypeKey = "Type";

    #endregion

    private readonly IAuditHistoryRepository _auditHistoryRepository;
    private readonly IUserDefinedFieldManager _userDefinedFieldManager;
    private readonly ITranslationService _translationService;

    public VariableAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, IUserDefinedFieldManager userDefinedFieldManager, ITranslationService translationService)
    {
        _auditHistoryRepository = auditHistoryRepository;
        _userDefinedFieldManager = userDefinedFieldManager;
        _translationService = translationService;
    }

    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
    {
        var auditHistory = (await _auditHistoryRepository.GetVariableHistoryAsync(id)
            .ConfigureAwait(false))!;

        // Loaded once per call; each UDF row below is looked up in this set by Key.
        var userDefinedFields = await _userDefinedFieldManager.GetActiveAsync(ObjectType.Variable)
            .ConfigureAwait(false);

        // The rows are changed once, before the result is returned.
        return auditHistory.Select(x =>
        {
            var translate = false;

            switch (x.Field)
            {
                case TypeKey:
                case KeyVariableKey:
                    translate = true;
                    break;
                case PhysicalMaximumKey:
                case PhysicalMinimumKey:
                case LessThanMultiplierKey:
                    // Double format to remove leading zeros
                    x.NewValue = ConvertDouble(x.NewValue);
                    x.PreviousValue = ConvertDouble(x.PreviousValue);
                    break;
            }

            // The test ignores case, and Replace strips every "UDF" from the name, so "udf12"
            // gives 12. A suffix that is not an integer makes int.Parse throw.
            if (x.Field.ToUpperInvariant().StartsWith("UDF"))
            {
                var udfKey = int.Parse(x.Field.ToUpperInvariant().Replace("UDF", ""), CultureInfo.InvariantCulture);
                if (userDefinedFields.Any(u => u.Key == udfKey))
                {
                    // If no active field has that key, the row keeps its raw "UDFn" name.
                    x.Field = userDefinedFields.First(u => u.Key == udfKey).Value;
                }
            }
            else if (translate)
            {
                x.NewValue = _translationService.GetTranslation(x.NewValue!);
                x.PreviousValue = _translationService.GetTranslation(x.PreviousValue!);
            }

            return x;
        }).ToList();
    }

    /// <summary>
    /// Parses with the invariant culture (dot as the decimal separator, exponents allowed) and
    /// writes the result with "G" in the current culture. So "007.50" becomes "7.5", or "7,5" under
    /// a comma-decimal culture. Null, empty or unparseable text is returned unchanged.
    /// </summary>
    private string? ConvertDouble(string? value)
    {
        if (!string.IsNullOrEmpty(value) &&
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
        {
            return result.ToString("G", CultureInfo.CurrentCulture);
        }

        return value;
    }
}
