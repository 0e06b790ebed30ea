/*
 * Turns the stored audit rows of one monitoring schedule into text ready for display. The rows
 * come from the repository, and one translated lookup table is built per call. Field edits get a
 * rule chosen by field name. Added and removed associations are grouped by history id and field
 * and merged into the first row of each group, with Inclusion and Exclusion rows merged by their
 * own pairing logic. Rows are changed in place. The result holds field and edited-association
 * rows, then simple association groups, then inclusion/exclusion groups; rows of any other audit
 * type are dropped.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules
{
    public class MonitoringScheduleAuditHistoryManager : IMonitoringScheduleAuditHistoryManager
    {
        /// <summary>
        /// Fields whose stored value is itself a lookup key, such as "Checked" or "Unchecked". A
        /// value missing from the table throws KeyNotFoundException, since FieldEdits uses the
        /// indexer without a ContainsKey check.
        /// </summary>
        readonly List<string> _checkedKeys = new()
        {
            "Inactive",
            "SampleReferenceRequired",
            "FastTrackSamples",
            "MarkSamplesAsHazardous",
            "AutomaticallyGenerateSampleReference",
            "AllSampleTypes",
            "ReplicatePercentage",
            "ExpectAllSampleTypes",
            "EnableAutoComplete",
        };
        /// <summary>
        /// Fields whose value is looked up as field name, underscore, value. For example Status
        /// "Active" becomes key "Status_Active".
        /// </summary>
        readonly List<string> _dictionaryKeys = new()
        {
            "GridMode",
            "Status",
            "FrequencyOffset",
        };
        const string _frequencyKey = "Frequency";
        /// <summary>
        /// Fields whose value is either "count/unit" or a plain name; FrequencyUpdate handles both
        /// forms.
        /// </summary>
        readonly List<string> _frequencyKeys = new()
        {
            _frequencyKey,
            "SamplingPeriod",
            "AnalysisPeriod",
            "ReminderAlertDelay",
            "StatusAlertDelay",
        };
        /// <summary>
        /// For this field only the literal "Unlinked" is translated; any other value is kept as
        /// stored.
        /// </summary>
        const string _hierarchyKey = "MoreFrequentMonitoringSchedule";
        /// <summary>
        /// The three frequency-offset fields below hold integers that FieldEdits parses with the
        /// invariant culture.
        /// </summary>
        const string _dayOfMonthKey = "FrequencyOffsetDayOfMonth";
        const string _dayOfWeek = "FrequencyOffsetDayOfWeek";
        const string _weekOffset = "FrequencyOffsetWeek";
        /// <summary>
        /// Values of these fields are reformatted as dates by ConvertDateTime.
        /// </summary>
        readonly List<string> _dateKeys = new()
        {
            "MonitoringScheduleStart"
        };
        /// <summary>
        /// These two fields select the lookup of values for EditedAssociation rows in
        /// GetHistoryAsync.
        /// </summary>
        const string _statusRequired = "StatusRequired";
        const string _samplePointSampleType = "SampleType";

        readonly IAuditHistoryRepository _auditHistoryRepository;
        readonly ITranslationService _translationService;

        public MonitoringScheduleAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository, ITranslationService translationService)
        {
            _auditHistoryRepository = auditHistoryRepository;
            _translationService = translationService;
        }

        /// <summary>
        /// Each of the three passes filters the same fetched sequence on its own, so a row belongs
        /// to at most one pass. The table from BuildLocalDictionary is shared by all of them.
        /// </summary>
        public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int monitoringScheduleId)
        {
            var exportHistories = await _auditHistoryRepository.GetMonitoringScheduleHistoryAsync(monitoringScheduleId).ConfigureAwait(false);
            var dictionary = BuildLocalDictionary();

            List<AuditHistory> updatedHistories = new();
            updatedHistories.AddRange(exportHistories
                .Where(x => x.AuditType == AuditType.FieldEdit || x.AuditType == AuditType.EditedAssociation)
                .Select(x =>
                {
                    // Field edits are rewritten by FieldEdits. Every other row reaching this point
                    // is an EditedAssociation.
                    if (x.AuditType == AuditType.FieldEdit)
                    {
                        FieldEdits(x, dictionary);
                    }
                    else
                    {
                        // for the scenario where you are saving a setting from a sample point associations and status required
                        if (x.Field == _statusRequired || (x.Field == _samplePointSampleType && x.ObjectType == ObjectType.SamplePoint))
                        {
                            // Unlike FieldEdits, these lookups check ContainsKey first, so a value
                            // with no entry is kept unchanged instead of throwing.
                            if (!string.IsNullOrEmpty(x.NewValue) && dictionary.ContainsKey(x.NewValue))
                                x.NewValue = dictionary[x.NewValue];
                            if (!string.IsNullOrEmpty(x.PreviousValue) && dictionary.ContainsKey(x.PreviousValue))
                                x.PreviousValue = dictionary[x.PreviousValue];
                        }
                        // The field label is prefixed with the row's TextValue, giving
                        // "<TextValue> - <translated field>", so each edit shows which associated
                        // item it belongs to.
                        x.Field = $"{x.TextValue} - {_translationService.GetTranslation(x.Field)}";
                    }
                    return x;
                }));

            // Tuple<long, string> compares by value, so rows sharing HistoryId and Field fall into
            // one group. SimpleAssociations collapses each group into a single row.
            updatedHistories.AddRange(exportHistories
                .Where(x => x.AuditType == AuditType.AddedAssociation || x.AuditType == AuditType.RemovedAssociation)
                .Where(x => x.ResourceKey != "Exclusion" && x.ResourceKey != "Inclusion")
                .GroupBy(x => new Tuple<long, string>(x.HistoryId, x.Field))
                .Select(group =>
                {
                    return SimpleAssociations(group);
                }));

            // Inclusion and Exclusion rows are kept out of the previous pass and merged here,
            // because their values need sample-type labels and pairing.
            updatedHistories.AddRange(exportHistories
                .Where(x => (x.AuditType == AuditType.AddedAssociation || x.AuditType == AuditType.RemovedAssociation) && (x.ResourceKey == "Exclusion" || x.ResourceKey == "Inclusion"))
                .GroupBy(x => new Tuple<long, string>(x.HistoryId, x.Field))
                .Select(group =>
                {
                    return HandleExclusions(group, dictionary);
                }));
            // The caller gets a new collection built from the list.
            return [.. updatedHistories];
        }

        /// <summary>
        /// Merges one group of inclusion/exclusion rows into its first row. Every row becomes a
        /// "&lt;query&gt; - &lt;label&gt;" line on the new side if added, or the previous side if
        /// removed. When no row of the opposite type matches the same query, the opposite state is
        /// written on the other side as well. Example: a lone added Exclusion with NewValue "X-1"
        /// and TextValue "2" gives new "X - SampleNotRequired" and previous "X - SampleRequired",
        /// both translated. The dictionary must contain "SampleRequired", "SampleNotRequired" and
        /// "CopyFromSamplePoint".
        /// </summary>
        private AuditHistory HandleExclusions(IGrouping<Tuple<long, string>, AuditHistory> group, Dictionary<string, string> dictionary)
        {
            var first = group.First();
            var newValue = string.Empty;
            var previousValue = string.Empty;
            // Ordering by NewValue lists the lines alphabetically by stored value.
            foreach (var item in group.OrderBy(x => x.NewValue))
            {
                // Exclusion rows start as "sample not required" and Inclusion rows as "sample
                // required".
                var sampleType = dictionary["SampleNotRequired"];
                var query = item.NewValue;
                if (item.ResourceKey == "Inclusion")
                {
                    sampleType = dictionary["SampleRequired"];
                }
                // we can't save the sample type with the TextValue property so we have to do some extra manipulation for sample type 1
                if (!string.IsNullOrEmpty(item.TextValue))
                {
                    // deleting the last constant (-1) part of the sample type to turn it into a valid string
                    query = query.Substring(0, query.Length - 2);
                    if (item.TextValue == "1")
                    {
                        sampleType = dictionary["CopyFromSamplePoint"];
                    }
                }

                if (item.AuditType == AuditType.AddedAssociation)
                {
                    newValue += $"{System.Environment.NewLine}{query} - {sampleType}";
                }
                else
                {
                    previousValue += $"{System.Environment.NewLine}{query} - {sampleType}";
                }
                // we could not find the other pair of the change so we need to display it anyway
                if (group.FirstOrDefault(x => x.AuditType != item.AuditType && x.NewValue.StartsWith(query)) == null)
                {
                    // Labels are flipped here, because the missing side is the opposite of the
                    // state just recorded.
                    sampleType = dictionary["SampleRequired"];
                    if (item.ResourceKey == "Inclusion")
                    {
                        sampleType = dictionary["SampleNotRequired"];
                    }
                    if (item.AuditType == AuditType.AddedAssociation)
                    {
                        previousValue += $"{System.Environment.NewLine}{query} - {sampleType}";
                    }
                    else
                    {
                        newValue += $"{System.Environment.NewLine}{query} - {sampleType}";
                    }
                }
            }
            // Every line is written with a leading newline, so TrimStart removes the one before
            // the first entry.
            first.NewValue = newValue.TrimStart();
            first.PreviousValue = previousValue.TrimStart();
            return first;
        }

        /// <summary>
        /// Merges one group of added and removed plain associations into its first row. Added
        /// values are listed in NewValue and removed ones in PreviousValue. Each list is placed
        /// into the translated "AddedAssociation" or "RemovedAssociation" template at {0}, with one
        /// value per line.
        /// </summary>
        private AuditHistory SimpleAssociations(IGrouping<Tuple<long, string>, AuditHistory> group)
        {
            var first = group.First();
            var newValue = string.Empty;
            var previousValue = string.Empty;
            foreach (var item in group)
            {
                // Only alert contact and alert attachment values are translated; these calls
                // change NewValue on the grouped rows themselves.
                if (item.Field.EndsWith("AlertContacts"))
                {
                    item.NewValue = _translationService.GetTranslation(item.NewValue);
                }
                else if (item.Field.EndsWith("AlertAttachments"))
                {
                    item.NewValue = _translationService.CleanAndTranslate(item.NewValue);
                }
                if (item.AuditType == AuditType.AddedAssociation)
                {
                    newValue += $"{System.Environment.NewLine}{item.NewValue}";
                }
                else
                {
                    previousValue += $"{System.Environment.NewLine}{item.NewValue}";
                }
            }
            // The list keeps its leading newline, so it starts on a new line inside the template.
            // A side with no entries becomes an empty string and not an empty template.
            if (!string.IsNullOrEmpty(newValue))
            {
                first.NewValue = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation("AddedAssociation"), newValue);
            }
            else
            {
                first.NewValue = string.Empty;
            }
            if (!string.IsNullOrEmpty(previousValue))
            {
                first.PreviousValue = string.Format(CultureInfo.CurrentCulture, _translationService.GetTranslation("RemovedAssociation"), previousValue);
            }
            else
            {
                first.PreviousValue = string.Empty;
            }
            return first;
        }

        /// <summary>
        /// Rewrites one field edit in place. Branches are tried in order and the first match wins;
        /// a field matching none is left untranslated. For the numeric offset fields, int.Parse
        /// throws FormatException on text that is not an integer. A number with no table entry
        /// throws KeyNotFoundException.
        /// </summary>
        private void FieldEdits(AuditHistory x, Dictionary<string, string> dictionary)
        {
            if (_checkedKeys.Contains(x.Field))
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                    x.NewValue = dictionary[x.NewValue];
                if (!string.IsNullOrEmpty(x.PreviousValue))
                    x.PreviousValue = dictionary[x.PreviousValue];
            }
            else if (_frequencyKeys.Contains(x.Field))
            {
                FrequencyUpdate(dictionary, x);
            }
            else if (_dateKeys.Contains(x.Field))
            {
                // ConvertDateTime returns empty and unparseable values unchanged, so these calls
                // need no null check.
                x.NewValue = ConvertDateTime(x.NewValue);
                x.PreviousValue = ConvertDateTime(x.PreviousValue);
            }
            else if (_dictionaryKeys.Contains(x.Field))
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                    x.NewValue = dictionary[x.Field + "_" + x.NewValue];
                if (!string.IsNullOrEmpty(x.PreviousValue))
                    x.PreviousValue = dictionary[x.Field + "_" + x.PreviousValue];
            }
            else if (x.Field == _hierarchyKey)
            {
                if (!string.IsNullOrEmpty(x.NewValue) && x.NewValue == "Unlinked")
                    x.NewValue = dictionary["Unlinked"];
                if (!string.IsNullOrEmpty(x.PreviousValue) && x.PreviousValue == "Unlinked")
                    x.PreviousValue = dictionary["Unlinked"];
            }
            else if (x.Field == _dayOfMonthKey)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // Example: 21 builds key "DayOfMonth_21th", whose entry is the "Monthly21st"
                    // translation, placed into the "DayOfMonth" template. The table covers only 1
                    // to 28.
                    var value = int.Parse(x.NewValue, CultureInfo.InvariantCulture);
                    x.NewValue = string.Format(CultureInfo.CurrentCulture, dictionary["DayOfMonth"], dictionary["DayOfMonth_" + value + "th"]);
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    var value = int.Parse(x.PreviousValue, CultureInfo.InvariantCulture);
                    x.PreviousValue = string.Format(CultureInfo.CurrentCulture, dictionary["DayOfMonth"], dictionary["DayOfMonth_" + value + "th"]);

                }
            }
            else if (x.Field == _dayOfWeek)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // Keys run from 0 for Sunday to 6 for Saturday.
                    var value = int.Parse(x.NewValue, CultureInfo.InvariantCulture);
                    x.NewValue = dictionary["DayOfWeek_" + value];
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    var value = int.Parse(x.PreviousValue, CultureInfo.InvariantCulture);
                    x.PreviousValue = dictionary["DayOfWeek_" + value];
                }
            }
            else if (x.Field == _weekOffset)
            {
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    // The week number reuses the day-of-month ordinals. For example 2 looks up
                    // "DayOfMonth_2th" and places it into the "WeekOffset" template.
                    var value = int.Parse(x.NewValue, CultureInfo.InvariantCulture);
                    x.NewValue = string.Format(CultureInfo.CurrentCulture, dictionary["WeekOffset"], dictionary["DayOfMonth_" + value + "th"]);
                }
                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    var value = int.Parse(x.PreviousValue, CultureInfo.InvariantCulture);
                    x.PreviousValue = string.Format(CultureInfo.CurrentCulture, dictionary["WeekOffset"], dictionary["DayOfMonth_" + value + "th"]);
                }
            }
        }

        /// <summary>
        /// Builds a new table per call, mapping the manager's own codes to translated text. Every
        /// day ordinal uses the uniform suffix "th" in its key, so callers can build keys without
        /// ordinal rules; the translated value carries the correct suffix. The unit keys Days,
        /// Weeks, Months and Years are looked up by FrequencyUnit member name, so a member whose
        /// name is not a key throws.
        /// </summary>
        private Dictionary<string, string> BuildLocalDictionary()
        {
            return new Dictionary<string, string>
            {
                { "Checked", _translationService.GetTranslation("Checked") },
                { "Unchecked", _translationService.GetTranslation("Unchecked") },
                { "Days", _translationService.GetTranslation("Days") },
                { "Weeks", _translationService.GetTranslation("Weeks") },
                { "Months", _translationService.GetTranslation("Months") },
                { "Years", _translationService.GetTranslation("Years") },
                { "Unlinked", _translationService.GetTranslation("Unlinked") },
                { "DayOfMonth", _translationService.GetTranslation("DayOfMonth") },
                { "WeekOffset", _translationService.GetTranslation("WeekOffset") },
                { "AnyPermitted", _translationService.GetTranslation("AnyPermitted") },
                { "SampleRequired", _translationService.GetTranslation("SampleRequired") },
                { "SampleNotRequired", _translationService.GetTranslation("SampleNotRequired") },
                { "CopyFromSamplePoint", _translationService.GetTranslation("CopyFromSamplePoint") },
                { "Frequency_Daily", _translationService.GetTranslation("Daily") },
                { "Frequency_Weekly", _translationService.GetTranslation("Weekly") },
                { "Frequency_Monthly", _translationService.GetTranslation("Monthly") },
                { "Frequency_Quarterly", _translationService.GetTranslation("Quarterly") },
                { "Frequency_Annually", _translationService.GetTranslation("Annually") },
                { "Frequency_Weekdays", _translationService.GetTranslation("Weekdays") },
                { "Frequency_TwiceMonthly", _translationService.GetTranslation("TwiceMonthly") },
                { "GridMode_ManageBySampleTemplates", _translationService.GetTranslation("ManageBySampleTemplates") },
                { "GridMode_ManageByVariables", _translationService.GetTranslation("ManageByVariables") },
                { "GridMode_ManageBySuitesAndVariables", _translationService.GetTranslation("ManageBySuitesAndVariables") },
                { "GridMode_ManageBySuites", _translationService.GetTranslation("ManageBySuites") },
                { "Status_Deleted", _translationService.GetTranslation("Deleted") },
                { "Status_Active", _translationService.GetTranslation("Active") },
                { "Status_Archived", _translationService.GetTranslation("Archived") },
                { "Status_Unapproved", _translationService.GetTranslation("Unapproved") },
                { "FrequencyOffset_Unchanged", _translationService.GetTranslation("Unchanged") },
                { "FrequencyOffset_FixDay", _translationService.GetTranslation("FixedDayOrDayOfWeek") },
                { "FrequencyOffset_NthWeekday", _translationService.GetTranslation("NthWeekday") },
                { "DayOfMonth_1th", _translationService.GetTranslation("Monthly1st") },
                { "DayOfMonth_2th", _translationService.GetTranslation("Monthly2nd") },
                { "DayOfMonth_3th", _translationService.GetTranslation("Monthly3rd") },
                { "DayOfMonth_4th", _translationService.GetTranslation("Monthly4th") },
                { "DayOfMonth_5th", _translationService.GetTranslation("Monthly5th") },
                { "DayOfMonth_6th", _translationService.GetTranslation("Monthly6th") },
                { "DayOfMonth_7th", _translationService.GetTranslation("Monthly7th") },
                { "DayOfMonth_8th", _translationService.GetTranslation("Monthly8th") },
                { "DayOfMonth_9th", _translationService.GetTranslation("Monthly9th") },
                { "DayOfMonth_10th", _translationService.GetTranslation("Monthly10th") },
                { "DayOfMonth_11th", _translationService.GetTranslation("Monthly11th") },
                { "DayOfMonth_12th", _translationService.GetTranslation("Monthly12th") },
                { "DayOfMonth_13th", _translationService.GetTranslation("Monthly13th") },
                { "DayOfMonth_14th", _translationService.GetTranslation("Monthly14th") },
                { "DayOfMonth_15th", _translationService.GetTranslation("Monthly15th") },
                { "DayOfMonth_16th", _translationService.GetTranslation("Monthly16th") },
                { "DayOfMonth_17th", _translationService.GetTranslation("Monthly17th") },
                { "DayOfMonth_18th", _translationService.GetTranslation("Monthly18th") },
                { "DayOfMonth_19th", _translationService.GetTranslation("Monthly19th") },
                { "DayOfMonth_20th", _translationService.GetTranslation("Monthly20th") },
                { "DayOfMonth_21th", _translationService.GetTranslation("Monthly21st") },
                { "DayOfMonth_22th", _translationService.GetTranslation("Monthly22nd") },
                { "DayOfMonth_23th", _translationService.GetTranslation("Monthly23rd") },
                { "DayOfMonth_24th", _translationService.GetTranslation("Monthly24th") },
                { "DayOfMonth_25th", _translationService.GetTranslation("Monthly25th") },
                { "DayOfMonth_26th", _translationService.GetTranslation("Monthly26th") },
                { "DayOfMonth_27th", _translationService.GetTranslation("Monthly27th") },
                { "DayOfMonth_28th", _translationService.GetTranslation("Monthly28th") },
                { "DayOfWeek_0", _translationService.GetTranslation("Sunday") },
                { "DayOfWeek_1", _translationService.GetTranslation("Monday") },
                { "DayOfWeek_2", _translationService.GetTranslation("Tuesday") },
                { "DayOfWeek_3", _translationService.GetTranslation("Wednesday") },
                { "DayOfWeek_4", _translationService.GetTranslation("Thursday") },
                { "DayOfWeek_5", _translationService.GetTranslation("Friday") },
                { "DayOfWeek_6", _translationService.GetTranslation("Saturday") },
            };
        }

        /// <summary>
        /// DateTime.TryParse and the long-date and short-time formats all use the current culture,
        /// so the output depends on the thread's culture. Null, empty or unparseable input is
        /// returned as given.
        /// </summary>
        private static string ConvertDateTime(string value)
        {
            if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out DateTime time))
            {
                value = time.ToLongDateString() + " " + time.ToShortTimeString();
            }
            return value;
        }

        /// <summary>
        /// Translates both sides of a frequency-type field. "count/unit" gives the count and the
        /// translated unit name: "3/1" becomes "3 " plus the entry for the name of
        /// (FrequencyUnit)1. A value without a slash is looked up as field name, underscore, value,
        /// such as "Frequency_Weekly". Only the first two slash-separated parts are read.
        /// </summary>
        private static void FrequencyUpdate(Dictionary<string, string> dictionary, AuditHistory item)
        {
            if (!string.IsNullOrEmpty(item.NewValue))
            {
                if (item.NewValue.Contains("/"))
                {
                    var textValues = item.NewValue.Split("/");
                    var frequency = int.Parse(textValues[0], CultureInfo.InvariantCulture);
                    var unit = (FrequencyUnit)int.Parse(textValues[1], CultureInfo.InvariantCulture);
                    item.NewValue = string.Format(CultureInfo.CurrentCulture, "{0} {1}", frequency, dictionary[unit.ToString()]);
                }
                else
                {
                    item.NewValue = dictionary[item.Field + "_" + item.NewValue];
                }
            }
            if (!string.IsNullOrEmpty(item.PreviousValue))
            {
                if (item.PreviousValue.Contains("/"))
                {
                    var textValues = item.PreviousValue.Split("/");
                    var frequency = int.Parse(textValues[0], CultureInfo.InvariantCulture);
                    var unit = (FrequencyUnit)int.Parse(textValues[1], CultureInfo.InvariantCulture);
                    item.PreviousValue = string.Format(CultureInfo.CurrentCulture, "{0} {1}", frequency, dictionary[unit.ToString()]);
                }
                else
                {
                    item.PreviousValue = dictionary[item.Field + "_" + item.PreviousValue];
                }
            }
        }
    }
}
