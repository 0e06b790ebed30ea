/*
 * Turns the stored audit trail of a threshold rule into display text. Each row's Field picks one
 * of four treatments. Some fields are kept as stored, coded settings are looked up in a per-call
 * table of translated labels, and start and end times and dates are reformatted in the current
 * culture. Any other field goes through the translation service. BuildLocalDictionary builds the
 * table before the rows are walked, and ConvertDate and ConvertTime are the helpers for the date
 * and time fields.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Thresholds;

/// <summary>
/// Holds no state besides the injected repository and translation service. The lookup table lives
/// for one GetHistoryAsync call only, so concurrent calls do not share it.
/// </summary>
public class ThresholdRuleAuditHistoryManager : IThresholdRuleAuditHistoryManager
{
    private readonly IThresholdRuleRepository _thresholdRuleRepository;
    private readonly ITranslationService _translationService;

    /// <summary>
    /// Each value must equal the Field text stored in the audit rows, because the switch compares
    /// them exactly and case-sensitively. For coded fields the lookup builds its key from the row's
    /// Field text, not from these constants, so the literal keys in BuildLocalDictionary must begin
    /// with that same text.
    /// </summary>
    public const string NameKey = "Name";
    public const string StatusKey = "Status";
    public const string ComparisonModeKey = "ComparisonMode";
    public const string ComparisonOperatorKey = "ComparisonOperator";
    public const string ComparisonInterpolationKey = "ComparisonInterpolation";
    public const string ComparisonObjectKey = "ComparisonObject";
    public const string ComparisonLocationMappingKey = "ComparisonLocationMapping";
    public const string ComparisonLocationSamplePointKey = "ComparisonLocationSamplePoint";
    public const string ExceedanceModeKey = "ExceedanceMode";
    /// <summary>
    /// The spelling NumerOfExceedances is matched as it stands. A row with any other spelling falls
    /// to the default and is sent to the translation service.
    /// </summary>
    public const string NumerOfExceedancesKey = "NumerOfExceedances";
    public const string ExceedancePeriodKey = "ExceedancePeriod";
    public const string StartTimeKey = "StartTime";
    public const string EndTimeKey = "EndTime";
    public const string StartMonthKey = "StartMonth";
    public const string EndMonthKey = "EndMonth";
    public const string StartDateKey = "StartDate";
    public const string EndDateKey = "EndDate";
    public const string FilterModeKey = "FilterMode";
    public const string FilterObjectKey = "FilterObject";
    public const string FilterConstraintsKey = "FilterConstraints";
    public const string FilterLowerValueKey = "FilterLowerValue";
    public const string FilterUpperValueKey = "FilterUpperValue";
    public const string FilterInterpolationKey = "FilterInterpolation";
    public const string FilterLocationMappingKey = "FilterLocationMapping";
    public const string FilterLocationSamplePointKey = "FilterLocationSamplePoint";

    public ThresholdRuleAuditHistoryManager(IThresholdRuleRepository thresholdRuleRepository,
        ITranslationService translationService)
    {
        _thresholdRuleRepository = thresholdRuleRepository;
        _translationService = translationService;
    }

    /// <summary>
    /// The lookup is built once per call. The rows are converted, and the repository's objects
    /// changed in place, once, before the result is returned.
    /// </summary>
    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
    {
        // All rows are awaited before any conversion starts, and ConfigureAwait(false) lets the
        // rest run without returning to the caller's context.
        var auditHistoryResults = await _thresholdRuleRepository.GetHistoryAsync(id).ConfigureAwait(false);
        // Built before any row is read, so every translation call for the table happens even when
        // the history is empty.
        var localDictionary = BuildLocalDictionary();

        return auditHistoryResults.Select(x =>
        {
            // A Field that matches no case keeps translate true and process false, so unknown
            // fields reach the translation service by default.
            bool translate = true;
            bool process = false;
            // The switch only sets flags or converts times and dates. The lookup and translation
            // happen after it, so a row takes at most one of those two later paths.
            switch (x.Field)
            {
                // These fields skip both the table and the translation service and keep the
                // repository's text.
                case NameKey:
                case ComparisonObjectKey:
                case FilterLowerValueKey:
                case FilterUpperValueKey:
                case ComparisonLocationSamplePointKey:
                case NumerOfExceedancesKey:
                case FilterObjectKey:
                case FilterLocationSamplePointKey:
                    translate = false;
                    break;
                // The table's entries are already translated, so these fields do not also pass
                // through the translation service in the else branch.
                case ExceedancePeriodKey:
                case ComparisonOperatorKey:
                case ComparisonLocationMappingKey:
                case ComparisonModeKey:
                case ExceedanceModeKey:
                case ComparisonInterpolationKey:
                case StartMonthKey:
                case FilterModeKey:
                case EndMonthKey:
                case StatusKey:
                case FilterConstraintsKey:
                case FilterInterpolationKey:
                case FilterLocationMappingKey:
                    process = true;
                    break;
                // Times are reformatted in place, and translate is cleared so the reformatted text
                // is not then sent to the translation service. A stored value that parses as a
                // time becomes the current culture's short time form.
                case StartTimeKey:
                case EndTimeKey:
                    translate = false;
                    x.NewValue = ConvertTime(x.NewValue);
                    x.PreviousValue = ConvertTime(x.PreviousValue);
                    break;
                // Dates get the current culture's long date form in the same way, and a value that
                // fails to parse stays as stored.
                case StartDateKey:
                case EndDateKey:
                    translate = false;
                    x.NewValue = ConvertDate(x.NewValue);
                    x.PreviousValue = ConvertDate(x.PreviousValue);
                    break;
            }
            // The lookup key is the field name, an underscore and the stored value, e.g.
            // ComparisonOperator with 4 gives "ComparisonOperator_4", the translation of
            // "GreaterThan". A code without an entry, such as ExceedancePeriod 0, keeps its raw
            // value. Null or empty values are left as they are.
            if (process)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    x.NewValue = localDictionary.TryGetValue(x.Field + "_" + x.NewValue, out var newText) ? newText : x.NewValue;
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = localDictionary.TryGetValue(x.Field + "_" + x.PreviousValue, out var previousText) ? previousText : x.PreviousValue;
                }
            }
            else if (translate)
            {
                x.NewValue = _translationService.GetTranslation(x.NewValue);
                x.PreviousValue = _translationService.GetTranslation(x.PreviousValue);
            }
            // The same object the repository returned is handed back, now holding the converted
            // values.
            return x;
        }).ToList();
    }

    /// <summary>
    /// Maps "Field_code" keys to labels translated at build time, one translation call per entry,
    /// 85 in all, on every GetHistoryAsync call. Status keys use words such as Active, while the
    /// other fields use numeric codes; ExceedancePeriod and the month fields start at 1, the rest
    /// at 0. The default comparer is ordinal and case-sensitive, so a code written differently,
    /// such as "04", finds no entry. Paired fields share labels, so StartMonth_3 and EndMonth_3
    /// both give the translation of March. All keys are distinct, so the initializer's Add calls do
    /// not throw.
    /// </summary>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        return new Dictionary<string, string>
            {
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "Status_Archived", _translationService.GetTranslation("Archived") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },

                { "ComparisonMode_0", _translationService.GetTranslation("FixedGrid") },
                { "ComparisonMode_1", _translationService.GetTranslation("Variable") },
                { "ComparisonMode_2", _translationService.GetTranslation("Calculation") },
                { "ComparisonMode_3", _translationService.GetTranslation("Aggregate") },
                { "ComparisonMode_4", _translationService.GetTranslation("Translation") },
                { "ComparisonMode_5", _translationService.GetTranslation("AnyDetectableValue") },
                { "ComparisonMode_6", _translationService.GetTranslation("CustomCalculation") },
                { "ComparisonMode_7", _translationService.GetTranslation("FixedList") },

                { "ComparisonOperator_0", _translationService.GetTranslation("Outside") },
                { "ComparisonOperator_1", _translationService.GetTranslation("OutsideInclusive") },
                { "ComparisonOperator_2", _translationService.GetTranslation("Between") },
                { "ComparisonOperator_3", _translationService.GetTranslation("BetweenInclusive") },
                { "ComparisonOperator_4", _translationService.GetTranslation("GreaterThan") },
                { "ComparisonOperator_5", _translationService.GetTranslation("LessThan") },
                { "ComparisonOperator_6", _translationService.GetTranslation("GreaterOrEqual") },
                { "ComparisonOperator_7", _translationService.GetTranslation("LessOrEqual") },
                { "ComparisonOperator_8", _translationService.GetTranslation("Equal") },
                { "ComparisonOperator_9", _translationService.GetTranslation("NotEqual") },

                { "ComparisonInterpolation_0", _translationService.GetTranslation("NoInterpolation") },
                { "ComparisonInterpolation_1", _translationService.GetTranslation("InterpolatePrevious") },
                { "ComparisonInterpolation_2", _translationService.GetTranslation("InterpolateNext") },
                { "ComparisonInterpolation_3", _translationService.GetTranslation("InterpolateNearest") },
                { "ComparisonInterpolation_4", _translationService.GetTranslation("AlwaysInterpolatePrevious") },
                { "ComparisonInterpolation_5", _translationService.GetTranslation("AlwaysInterpolateNext") },

                { "ComparisonLocationMapping_0", _translationService.GetTranslation("OriginalLocation") },
                { "ComparisonLocationMapping_1", _translationService.GetTranslation("SameReferenceLocationForAll") },
                { "ComparisonLocationMapping_2", _translationService.GetTranslation("DifferentReferenceLocationForEachSamplePoint") },

                { "ExceedanceMode_0", _translationService.GetTranslation("None") },
                { "ExceedanceMode_1", _translationService.GetTranslation("ConsecutiveExceedances") },
                { "ExceedanceMode_2", _translationService.GetTranslation("MultipleExceedances") },

                { "ExceedancePeriod_1", _translationService.GetTranslation("Hour") },
                { "ExceedancePeriod_2", _translationService.GetTranslation("Day") },
                { "ExceedancePeriod_3", _translationService.GetTranslation("Week") },
                { "ExceedancePeriod_4", _translationService.GetTranslation("Month") },
                { "ExceedancePeriod_5", _translationService.GetTranslation("Year") },

                { "StartMonth_1", _translationService.GetTranslation("January") },
                { "StartMonth_2", _translationService.GetTranslation("February") },
                { "StartMonth_3", _translationService.GetTranslation("March") },
                { "StartMonth_4", _translationService.GetTranslation("April") },
                { "StartMonth_5", _translationService.GetTranslation("May") },
                { "StartMonth_6", _translationService.GetTranslation("June") },
                { "StartMonth_7", _translationService.GetTranslation("July") },
                { "StartMonth_8", _translationService.GetTranslation("August") },
                { "StartMonth_9", _translationService.GetTranslation("September") },
                { "StartMonth_10", _translationService.GetTranslation("October") },
                { "StartMonth_11", _translationService.GetTranslation("November") },
                { "StartMonth_12", _translationService.GetTranslation("December") },

                { "EndMonth_1", _translationService.GetTranslation("January") },
                { "EndMonth_2", _translationService.GetTranslation("February") },
                { "EndMonth_3", _translationService.GetTranslation("March") },
                { "EndMonth_4", _translationService.GetTranslation("April") },
                { "EndMonth_5", _translationService.GetTranslation("May") },
                { "EndMonth_6", _translationService.GetTranslation("June") },
                { "EndMonth_7", _translationService.GetTranslation("July") },
                { "EndMonth_8", _translationService.GetTranslation("August") },
                { "EndMonth_9", _translationService.GetTranslation("September") },
                { "EndMonth_10", _translationService.GetTranslation("October") },
                { "EndMonth_11", _translationService.GetTranslation("November") },
                { "EndMonth_12", _translationService.GetTranslation("December") },

                { "FilterMode_0", _translationService.GetTranslation("DontApplyAnyDynamicFiltering") },
                { "FilterMode_1", _translationService.GetTranslation("Variable") },
                { "FilterMode_2", _translationService.GetTranslation("Calculation") },
                { "FilterMode_3", _translationService.GetTranslation("Aggregate") },
                { "FilterMode_4", _translationService.GetTranslation("Translation") },

                { "FilterConstraints_0", _translationService.GetTranslation("Equals") },
                { "FilterConstraints_1", _translationService.GetTranslation("NotEquals") },
                { "FilterConstraints_2", _translationService.GetTranslation("GreaterThan") },
                { "FilterConstraints_3", _translationService.GetTranslation("LessThan") },
                { "FilterConstraints_4", _translationService.GetTranslation("BetweenInclusive") },
                { "FilterConstraints_5", _translationService.GetTranslation("Outside") },
                { "FilterConstraints_6", _translationService.GetTranslation("IsInTheFollowingList") },
                { "FilterConstraints_7", _translationService.GetTranslation("IsNotInTheFollowingList") },

                { "FilterInterpolation_0", _translationService.GetTranslation("NoInterpolation") },
                { "FilterInterpolation_1", _translationService.GetTranslation("InterpolatePrevious") },
                { "FilterInterpolation_2", _translationService.GetTranslation("InterpolateNext") },
                { "FilterInterpolation_3", _translationService.GetTranslation("InterpolateNearest") },
                { "FilterInterpolation_4", _translationService.GetTranslation("AlwaysInterpolatePrevious") },
                { "FilterInterpolation_5", _translationService.GetTranslation("AlwaysInterpolateNext") },

                { "FilterLocationMapping_0", _translationService.GetTranslation("OriginalLocation") },
                { "FilterLocationMapping_1", _translationService.GetTranslation("SameReferenceLocationForAll") },
                { "FilterLocationMapping_2", _translationService.GetTranslation("DifferentReferenceLocationForEachSamplePoint") },
            };
    }

    /// <summary>
    /// Reparses a stored date with DateTime.TryParse under the current culture and returns the
    /// current-culture text from ToLongDateString. Null, empty or unparsable input comes back
    /// unchanged, so odd stored data still shows rather than failing the whole history.
    /// </summary>
    private string ConvertDate(string value)
    {
        if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out var convertedValue))
        {
            // The result is culture-formatted display text, so the returned audit rows should not
            // be parsed back as dates.
            value = convertedValue.ToLongDateString();
        }
        return value;
    }

    /// <summary>
    /// Follows the same pattern as ConvertDate but uses ToShortTimeString. A value holding both a
    /// date and a time loses its date part, and a date-only value parses to midnight and shows as
    /// that time.
    /// </summary>
    private string ConvertTime(string value)
    {
        if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out var convertedValue))
        {
            value = convertedValue.ToShortTimeString();
        }
        return value;
    }
}
