/*
 * Turns an aggregate's stored audit-history rows into display text and keeps only the rows whose
 * displayed values differ. GetHistoryAsync reads the rows from the repository and picks a
 * treatment by each row's Field. Date fields are reformatted by ConvertDateTime, status and
 * checkbox fields are looked up in a table of translated words built by BuildLocalDictionary, word
 * fields go straight to the translation service, and "cycle:item" filter fields go through
 * TranslateFromToFilterValue. Rows are changed in place on the objects the repository returned,
 * and fields matching none of the known names pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class AggregateAuditHistoryManager : IAggregateAuditHistoryManager
    {
        /// <summary>
        /// Field names compared with AuditHistory.Field in GetHistoryAsync; StatusKey, ActiveKey
        /// and the two IncludeAll keys also form the prefixes of the lookup keys in
        /// BuildLocalDictionary.
        /// </summary>
        public const string StatusKey = "Status";
        public const string ActiveKey = "Active";
        public const string IncludeAllSampleTypesKey = "UseAllSampleTypesIncludingFuture";
        public const string IncludeAllDataSourcesKey = "UseAllSourcesIncludingFuture";
        public const string FilterKey = "Filter";
        public const string FilterFromKey = "FilterFrom";
        public const string FilterToKey = "FilterTo";
        public const string FunctionKey = "Function";
        public const string FrequencyKey = "Frequency";
        public const string StartingKey = "Starting";
        public const string DateSetKey = "DateSet";
        public const string SaveHistoryKey = "SaveHistory";
        public const string FromKey = "DateFrom";
        public const string ToKey = "DateTo";

        private readonly IAuditHistoryRepository _auditHistoryRepository;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Hour names indexed by the item part of an hour filter value, so index 0 is "Midnight",
        /// 12 is "Noon" and 23 is "11pm"; each name is passed to the translation service as a key.
        /// </summary>
        private readonly string[] _hours = new string[] {  "Midnight", "1am", "2am", "3am", "4am", "5am", "6am", 
                                                            "7am", "8am", "9am", "10am", "11am", "Noon", "1pm", 
                                                            "2pm", "3pm", "4pm", "5pm", "6pm", "7pm", "8pm", "9pm", "10pm", "11pm"
                                                         };

        /// <summary>
        /// Constructor that takes a repository and a translation service
        /// </summary>
        /// <param name="auditHistoryRepository">A repository for retrieving audit histories</param>
        /// <param name="translationService">A service that will return translated words</param>
        public AggregateAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository,
                                         ITranslationService translationService)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
        }

        /// <summary>
        /// Gets the history for a specified aggregate
        /// </summary>
        /// <param name="aggregateId">The id of the aggregate</param>
        /// <returns>An IEnumerable of AuditHistory</returns>
        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int aggregateId)
        {
            var history = await _auditHistoryRepository.GetAggregateHistoryAsync(aggregateId).ConfigureAwait(false);
            // Built on each call, so every entry is translated once per call rather than once per
            // row.
            var updates = BuildLocalDictionary();

            var items = new List<AuditHistory>();

            foreach (var h in history)
            {
                // The switch cases are disjoint, so at most one flag is set; date fields are
                // converted inside the switch itself and set no flag.
                var isStatusOrDateUpdate = false;
                var isTranslatableValue = false;
                var isMixedValue = false;

                switch (h.Field)
                {
                    case FromKey:
                    case ToKey:
                        h.PreviousValue = ConvertDateTime(h.PreviousValue);
                        h.NewValue = ConvertDateTime(h.NewValue);
                        break;

                    case StatusKey:
                    case ActiveKey:
                    case IncludeAllSampleTypesKey:
                    case IncludeAllDataSourcesKey:
                        isStatusOrDateUpdate = true;
                        break;

                    case FunctionKey:
                    case StartingKey:
                    case FilterKey:
                    case DateSetKey:
                    case SaveHistoryKey:
                    case FrequencyKey:
                        isTranslatableValue = true;
                        break;

                    case FilterFromKey:
                    case FilterToKey:
                        isMixedValue = true;
                        break;
                }

                if (isStatusOrDateUpdate)
                {
                    // Null or empty values are skipped, so a blank side stays blank instead of
                    // forming a key such as "Status_".
                    if (!string.IsNullOrEmpty(h.NewValue))
                    {
                        // The lookup key joins the field and the raw value, e.g. Field "Active"
                        // with NewValue "Checked" gives "Active_Checked", which maps to the
                        // translation of "Checked"; a raw value with no entry makes the indexer
                        // throw KeyNotFoundException.
                        h.NewValue = updates[$"{h.Field}_{h.NewValue}"];
                    }

                    if (!string.IsNullOrEmpty(h.PreviousValue))
                    {
                        h.PreviousValue = updates[$"{h.Field}_{h.PreviousValue}"];
                    }
                } else if (isTranslatableValue)
                {
                    if (!string.IsNullOrEmpty(h.NewValue))
                    {
                        // The raw stored value is itself used as the translation key.
                        h.NewValue = _translationService.GetTranslation(h.NewValue);
                    }

                    if (!string.IsNullOrEmpty(h.PreviousValue))
                    {
                        h.PreviousValue = _translationService.GetTranslation(h.PreviousValue);
                    }
                } else if (isMixedValue)
                {
                    if (!string.IsNullOrEmpty(h.NewValue))
                    {
                        // A value that does not parse as "cycle:item", or whose cycle is not
                        // handled, becomes empty here.
                        h.NewValue = TranslateFromToFilterValue(h.NewValue);
                    }

                    if (!string.IsNullOrEmpty(h.PreviousValue))
                    {
                        h.PreviousValue = TranslateFromToFilterValue(h.PreviousValue);
                    }
                }

                // Null and empty count as equal, and the comparison uses the converted text, so
                // two dates that both parse to year 1899 become empty on both sides and the row is
                // dropped.
                if ((h.NewValue ?? string.Empty) != (h.PreviousValue ?? string.Empty))
                {
                    items.Add(h);
                }
            }

            return items;
        }

        private string TranslateFromToFilterValue(string value)
        {
            // Expects "cycle:item"; any parts after the second are ignored.
            var values = value.Split(':');

            // Fewer than two parts or a non-integer part gives empty, e.g. "5" splits into one
            // part and "x:2" fails the first parse.
            if ((values.Length < 2)
                || !(int.TryParse(values[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var cycle))
                || !(int.TryParse(values[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var item)))
            {
                return string.Empty;
            }

            // The cycle number picks how item is read; a number outside the enum matches no case
            // and falls through to the empty result.
            switch ((AggregateCycle)cycle)
            {
                case AggregateCycle.Month:
                    // Casting an item that is not a defined Month makes ToString return the
                    // digits, and those digits are then sent for translation.
                    var month = (Month)item;
                    return _translationService.GetTranslation(month.ToString());
                case AggregateCycle.Day:
                    var day = (Day)item;
                    return _translationService.GetTranslation(day.ToString());
                case AggregateCycle.Hour:
                    // Item indexes the 24-entry hour table directly, so it must lie in 0–23 or the
                    // array access throws IndexOutOfRangeException.
                    return _translationService.GetTranslation(_hours[item]);
            }

            return string.Empty;
        }

        private string ConvertDateTime(string value)
        {
            // TryParse uses the current culture; text that does not parse is returned unchanged.
            if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out var date))
            {
                // A year of 1899 is shown as empty rather than as a date.
                if (date.Year == 1899)
                {
                    value = string.Empty;
                }
                else
                {
                    // Both parts are formatted in the current culture, the long date followed by
                    // the short time.
                    value = date.ToLongDateString() + " " + date.ToShortTimeString();
                }
            }

            return value;
        }

        private Dictionary<string, string> BuildLocalDictionary()
        {
            // Keys are "Field_RawValue"; the three checkbox fields share the "Checked" and
            // "Unchecked" translations, and Status_Active is translated through the ActiveKey
            // constant.
            return new Dictionary<string, string>()
            {
                {$"{StatusKey}_Deleted", _translationService.GetTranslation("Deleted") },
                {$"{StatusKey}_Active", _translationService.GetTranslation(ActiveKey) },
                {$"{StatusKey}_Archived", _translationService.GetTranslation("Archived") },
                {$"{StatusKey}_Unapproved", _translationService.GetTranslation("Unapproved") },
                {$"{ActiveKey}_Checked", _translationService.GetTranslation("Checked") },
                {$"{ActiveKey}_Unchecked", _translationService.GetTranslation("Unchecked") },
                {$"{IncludeAllSampleTypesKey}_Checked", _translationService.GetTranslation("Checked") },
                {$"{IncludeAllSampleTypesKey}_Unchecked", _translationService.GetTranslation("Unchecked") },
                {$"{IncludeAllDataSourcesKey}_Checked", _translationService.GetTranslation("Checked") },
                {$"{IncludeAllDataSourcesKey}_Unchecked", _translationService.GetTranslation("Unchecked") }
            };
        }
    }
}
