/*
 * Turns the raw audit rows of a calculation into display-ready history entries. GetHistoryAsync
 * loads the rows and drops fields that do not apply to the given calculation type. It then
 * rewrites each row's previous and new value according to its field: dates are reformatted,
 * checkbox and status values are mapped through a per-call table of translated labels, filter
 * modes and cycle positions are translated, and empty result source or type values get a default
 * label. Rows whose two values still match afterwards, with null counted as empty, are left out.
 */
using System.Globalization;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class CalculationAuditHistoryManager : ICalculationAuditHistoryManager
    {
        /// <summary>
        /// These are the field names as they appear in AuditHistory.Field. GetHistoryAsync switches
        /// on them, and BuildLocalDictionary keys are formed from them plus "_" and a stored value.
        /// </summary>
        public const string StatusKey = "Status";
        public const string ActiveKey = "Active";
        public const string FilterKey = "Filter";
        public const string FilterFromKey = "FilterFrom";
        public const string FilterToKey = "FilterTo";
        public const string CalcTypeKey = "CalcType";
        public const string PrefixResultKey = "PrefixResultWithLessThan";
        public const string IncludeAllSamplePointsKey = "UseAllSitesAndSamplePointsIncludingFuture";
        public const string IncludeAllVariablesKey = "UseAllVariablesIncludingFuture";
        public const string IncludeAllSampleTypesKey = "UseAllSampleTypesIncludingFuture";
        public const string IncludeAllDataSourcesKey = "UseAllSourcesIncludingFuture";
        public const string CopyAnalysisDateKey = "CopyAnalysisDate";
        public const string CopyChangedKey = "CopyChanged";
        public const string CopyCommentKey = "CopyComment";
        public const string CopyCoordinatesKey = "CopyCoordinates";
        public const string CopyDataQualifierKey = "CopyDataQualifier";
        public const string CopyDetectionLimitKey = "CopyDetectionLimit";
        public const string CopyLabRefKey = "CopyLabRef";
        public const string CopySampleRefKey = "CopySampleRef";
        public const string CopyTestMethodKey = "CopyTestMethod";
        public const string CopyUncertaintyKey = "CopyUncertainty";
        public const string CopyUserDefinedFieldsKey = "CopyUserDefinedFields";
        public const string CopyUpdateUserKey = "CopyUpdateUser";
        public const string FromKey = "DateFrom";
        public const string ToKey = "DateTo";

        /// <summary>
        /// These names are also used directly as dictionary keys, mapping to the label shown when a
        /// stored value is empty.
        /// </summary>
        public const string ResultDataSource = "ResultDataSource";
        public const string ResultSampleType = "ResultSampleType";

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Translation keys indexed by hour 0–23, taken from the second part of a from/to filter
        /// value. Example: 13 selects "1pm". An index outside 0–23 throws IndexOutOfRangeException.
        /// </summary>
        private readonly string[] _hours =
        {
            "Midnight", "1am", "2am", "3am", "4am", "5am", "6am", "7am", "8am", "9am", "10am", "11am", "Noon", "1pm",
            "2pm", "3pm", "4pm", "5pm", "6pm", "7pm", "8pm", "9pm", "10pm", "11pm",
        };

        /// <summary>
        /// These fields are hidden for Custom calculations.
        /// </summary>
        private static readonly string[] _predefinedExcludeFields =
        {
            "CalcType", "CopyAnalysisDate", "CopyChanged", "CopyComment", "CopyCoordinates", "CopyDataQualifier",
            "CopyDetectionLimit", "CopyLabRef", "CopySampleRef", "CopyTestMethod", "CopyUncertainty",
            "CopyUserDefinedFields", "CopyUpdateUser", "DateFrom", "DateTo", "Filter", "FilterFrom", "FilterTo",
        };

        /// <summary>
        /// These fields are hidden for Generic and Specific calculations; any other type keeps all
        /// fields.
        /// </summary>
        private static readonly string[] _generalExcludeFields =
        {
            "CalcType", "PresetCalculation",
        };

        public CalculationAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
        }

        /// <summary>
        /// Mutates the AuditHistory objects returned by the repository and returns only those whose
        /// display values differ.
        /// </summary>
        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int calculationId, CalculationType calculationType)
        {
            var unfilteredHistory = await _auditHistoryRepository
                .GetCalculationHistoryAsync(calculationId).ConfigureAwait(false);

            // Every label is translated once per call, before the loop, rather than once per row.
            var local = BuildLocalDictionary();

            // Exclude specific fields that aren't applicable for certain combinations
            switch (calculationType)
            {
                case CalculationType.Custom:
                    unfilteredHistory = unfilteredHistory.Where(x => !_predefinedExcludeFields.Contains(x.Field));
                    break;
                case CalculationType.Generic:
                case CalculationType.Specific:
                    unfilteredHistory = unfilteredHistory.Where(x => !_generalExcludeFields.Contains(x.Field));
                    break;
            }

            var filteredHistory = new List<AuditHistory>();
            foreach (var auditHistory in unfilteredHistory)
            {
                // Only one of these flags can be set, and it picks the value-mapping branch after
                // the switch. Date and result fields are rewritten inside the switch instead, and
                // other fields pass through unchanged.
                var fromTo = false;
                var yesNo = false;
                var filter = false;

                switch (auditHistory.Field)
                {
                    case FromKey:
                    case ToKey:
                        auditHistory.PreviousValue = ConvertDateTime(auditHistory.PreviousValue);
                        auditHistory.NewValue = ConvertDateTime(auditHistory.NewValue);
                        break;

                    case CalcTypeKey:
                    case StatusKey:
                    case ActiveKey:
                    case PrefixResultKey:
                    case IncludeAllSamplePointsKey:
                    case IncludeAllVariablesKey:
                    case IncludeAllSampleTypesKey:
                    case IncludeAllDataSourcesKey:
                    case CopyAnalysisDateKey:
                    case CopyChangedKey:
                    case CopyCommentKey:
                    case CopyCoordinatesKey:
                    case CopyUncertaintyKey:
                    case CopyDataQualifierKey:
                    case CopyDetectionLimitKey:
                    case CopyLabRefKey:
                    case CopySampleRefKey:
                    case CopyTestMethodKey:
                    case CopyUpdateUserKey:
                    case CopyUserDefinedFieldsKey:
                        yesNo = true;
                        break;

                    case FilterKey:
                        filter = true;
                        break;

                    case FilterToKey:
                    case FilterFromKey:
                        fromTo = true;
                        break;

                    case ResultDataSource:
                    case ResultSampleType:
                        // The field name itself is the dictionary key here, and it maps to the
                        // default label for an empty value.
                        auditHistory.NewValue = TranslateEmpty(auditHistory.NewValue, local[auditHistory.Field]);
                        auditHistory.PreviousValue = TranslateEmpty(auditHistory.PreviousValue, local[auditHistory.Field]);
                        break;
                }

                if (yesNo)
                {
                    if (!string.IsNullOrEmpty(auditHistory.NewValue))
                    {
                        // The lookup key is field + "_" + value. Example: Field "Active" with
                        // value "Checked" becomes "Active_Checked", which returns the translation
                        // of "Checked". A combination with no entry throws KeyNotFoundException,
                        // and an empty value is left as it is.
                        auditHistory.NewValue = local[auditHistory.Field + "_" + auditHistory.NewValue];
                    }

                    if (!string.IsNullOrEmpty(auditHistory.PreviousValue))
                    {
                        auditHistory.PreviousValue = local[auditHistory.Field + "_" + auditHistory.PreviousValue];
                    }
                }
                else if (filter)
                {
                    if (!string.IsNullOrEmpty(auditHistory.NewValue))
                    {
                        // For Filter the stored value is itself the translation key.
                        auditHistory.NewValue = _translationService.GetTranslation(auditHistory.NewValue);
                    }

                    if (!string.IsNullOrEmpty(auditHistory.PreviousValue))
                    {
                        auditHistory.PreviousValue = _translationService.GetTranslation(auditHistory.PreviousValue);
                    }
                }
                else if (fromTo)
                {
                    if (!string.IsNullOrEmpty(auditHistory.NewValue))
                    {
                        auditHistory.NewValue = TranslateFromToFilterValue(auditHistory.NewValue);
                    }

                    if (!string.IsNullOrEmpty(auditHistory.PreviousValue))
                    {
                        auditHistory.PreviousValue = TranslateFromToFilterValue(auditHistory.PreviousValue);
                    }
                }

                // Null and empty count as equal, so a change from null to "" is hidden. So is a
                // change whose two values map to the same display text, such as two unparsable
                // from/to values that both become "".
                if ((auditHistory.NewValue ?? string.Empty) != (auditHistory.PreviousValue ?? string.Empty))
                {
                    filteredHistory.Add(auditHistory);
                }
            }

            return filteredHistory;
        }

        /// <summary>
        /// Expects "cycle:input", with both parts as integers in the invariant culture; any parts
        /// after the second are ignored. Fewer than two parts or a non-integer part gives "". A
        /// cycle other than Month, Day or Hour also gives "". Example: an Hour cycle with input 13
        /// returns the translation of "1pm".
        /// </summary>
        private string TranslateFromToFilterValue(string value)
        {
            var parts = value.Split(':');
            if (parts.Length < 2 ||
                !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var cycle) ||
                !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var input))
            {
                return "";
            }

            switch ((AggregateCycle)cycle)
            {
                case AggregateCycle.Month:
                    // The enum member name is the translation key. An undefined number becomes its
                    // digits through ToString and is passed to the translation service as those
                    // digits.
                    return _translationService.GetTranslation(((Month)input).ToString());
                case AggregateCycle.Day:
                    return _translationService.GetTranslation(((Day)input).ToString());
                case AggregateCycle.Hour:
                    return _translationService.GetTranslation(_hours[input]);
            }

            return string.Empty;
        }

        /// <summary>
        /// Parses and formats with the current culture, giving the long date plus the short time.
        /// Null, empty or unparsable values are returned unchanged.
        /// </summary>
        private string ConvertDateTime(string value)
        {
            if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out var parsedValue))
            {
                value = parsedValue.ToLongDateString() + " " + parsedValue.ToShortTimeString();
            }

            return value;
        }

        /// <summary>
        /// Returns emptyValue for null or "", and otherwise the value unchanged.
        /// </summary>
        private string TranslateEmpty(string value, string emptyValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return emptyValue;
            }

            return value;
        }

        /// <summary>
        /// Maps "Field_Value" keys to translated labels for the yes/no branch of GetHistoryAsync.
        /// It also maps the two result field names to their empty-value labels. Each call
        /// translates every label anew.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                // Status
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation(ActiveKey) },
                { "Status_Archived", _translationService.GetTranslation("Archived") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },

                // IsActive
                { "Active_Checked", _translationService.GetTranslation("Checked") },
                { "Active_Unchecked", _translationService.GetTranslation("Unchecked") },

                // Filter
                { "Filter_Always", _translationService.GetTranslation("Always") },
                { "Filter_Fixed", _translationService.GetTranslation("Fixed") },
                { "Filter_Month", _translationService.GetTranslation("Month") },
                { "Filter_Day", _translationService.GetTranslation("Day") },
                { "Filter_Hour", _translationService.GetTranslation("Hour") },

                // CalculationType
                { "CalcType_Predefined", _translationService.GetTranslation("Predefined") },
                { "CalcType_General", _translationService.GetTranslation("General") },

                // Preset checkboxes
                { "PrefixResultWithLessThan_Checked", _translationService.GetTranslation("Checked") },
                { "PrefixResultWithLessThan_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "UseAllSitesAndSamplePointsIncludingFuture_Checked", _translationService.GetTranslation("Checked") },
                { "UseAllSitesAndSamplePointsIncludingFuture_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "UseAllVariablesIncludingFuture_Checked", _translationService.GetTranslation("Checked") },
                { "UseAllVariablesIncludingFuture_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "UseAllSampleTypesIncludingFuture_Checked", _translationService.GetTranslation("Checked") },
                { "UseAllSampleTypesIncludingFuture_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "UseAllSourcesIncludingFuture_Checked", _translationService.GetTranslation("Checked") },
                { "UseAllSourcesIncludingFuture_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyAnalysisDate_Checked", _translationService.GetTranslation("Checked") },
                { "CopyAnalysisDate_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyChanged_Checked", _translationService.GetTranslation("Checked") },
                { "CopyChanged_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyComment_Checked", _translationService.GetTranslation("Checked") },
                { "CopyComment_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyCoordinates_Checked", _translationService.GetTranslation("Checked") },
                { "CopyCoordinates_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyDataQualifier_Checked", _translationService.GetTranslation("Checked") },
                { "CopyDataQualifier_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyDetectionLimit_Checked", _translationService.GetTranslation("Checked") },
                { "CopyDetectionLimit_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyLabRef_Checked", _translationService.GetTranslation("Checked") },
                { "CopyLabRef_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopySampleRef_Checked", _translationService.GetTranslation("Checked") },
                { "CopySampleRef_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyTestMethod_Checked", _translationService.GetTranslation("Checked") },
                { "CopyTestMethod_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyUncertainty_Checked", _translationService.GetTranslation("Checked") },
                { "CopyUncertainty_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyUserDefinedFields_Checked", _translationService.GetTranslation("Checked") },
                { "CopyUserDefinedFields_Unchecked", _translationService.GetTranslation("Unchecked") },
                { "CopyUpdateUser_Checked", _translationService.GetTranslation("Checked") },
                { "CopyUpdateUser_Unchecked", _translationService.GetTranslation("Unchecked") },

                // Aggregate custom selections
                { ResultDataSource, _translationService.GetTranslation("CopyDataSourceFromPrimaryVariable") },
                { ResultSampleType, _translationService.GetTranslation("CopySampleTypeFromPrimaryVariable") },
            };
        }
    }
}
