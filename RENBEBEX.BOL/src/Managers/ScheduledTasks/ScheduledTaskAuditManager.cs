/*
 * Turns the raw audit trail of a scheduled task into display text. GetHistoryAsync loads the audit
 * rows from the repository and builds one lookup of translated labels per call. It then rewrites
 * each row's new and previous values according to the row's Field name: coded fields go through
 * the lookup, dates are reformatted, "count,unit" pairs get a unit label, and export formats go
 * through the translation service. Fields not named in the switch keep their stored text. The
 * helpers receive the lookup as an argument, so they share no state beyond the injected
 * translation service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.ScheduledTasks;

public class ScheduledTaskAuditManager : IScheduledTaskAuditManager
{
    /// <summary>
    /// These strings must equal the Field names stored on the audit rows, because the switch in
    /// GetHistoryAsync matches on them. They also serve as the prefixes of the lookup keys, so
    /// "RunEvery" with unit code 2 becomes the key "RunEvery_2".
    /// </summary>
    public const string StatusKey = "Status";
    public const string StartModeKey = "ScheduleStart";
    public const string StopModeKey = "ScheduleEnd";
    public const string StartDateKey = "ScheduleTaskStartDate";
    public const string StopDateKey = "ScheduleTaskEndDate";
    public const string FrequencyKey = "RunEvery";

    public const string DestinationKey = "DestinationType";
    public const string OverwriteKey = "OverwriteMode";
    public const string ContentTypeKey = "ContentType";
    public const string ReportFormatKey = "ReportFormat";
    public const string ExportFormatKey = "ExportFormat";

    public const string SkipNoDataKey = "ScheduledTaskSelectionSkipNoData";
    public const string SkipNoBreachKey = "ScheduledTaskSelectionSkipNoBreach";
    public const string SkipNoNewDataKey = "ScheduledTaskSelectionSkipNoNewData";
    public const string LabExportFrequencyKey = "ExportVisitsForTheNext";

    public const string MonitoringScheduleKey = "MonitoringSchedule";
    public const string TaskTrackingKey = "ScheduleTaskTracking";
    public const string RecurringKey = "ScheduleTaskRecurring";

    public const string LinkedTaskKey = "LinkedTask";
    /// <summary>
    /// "Offset" holds a "count,unit" pair, while "LinkedTaskOffset" holds a single code for before,
    /// after, or after completion of the linked task, so the two go through different branches.
    /// </summary>
    public const string LinkedTaskOffsetKey = "Offset";
    public const string LinkedTaskOffsetTypeKey = "LinkedTaskOffset";

    public const string TrackingDelayKey = "TimeToComplete";

    /// <summary>
    /// Both are stored audit values and also bare keys in the lookup. ConvertOneOption translates a
    /// value only when it equals one of them exactly.
    /// </summary>
    public const string AllText = "All";
    public const string NotLinkedText = "NotLinked";

    private readonly ITranslationService _translationService;
    private readonly IScheduledTaskRepository _scheduleTaskRepository;

    public ScheduledTaskAuditManager(ITranslationService translationService,
        IScheduledTaskRepository scheduleTaskRepository)
    {
        _translationService = translationService;
        _scheduleTaskRepository = scheduleTaskRepository;
    }

    ///<inheritdoc cref="IScheduledTaskAuditManager.GetHistoryAsync"/>          
    public async Task<IEnumerable<AuditHistory>> GetHistoryAsync(int scheduledTaskId)
    {
        // Rows come back untranslated, and an empty result yields an empty list.
        var scheduledTaskAudits = await _scheduleTaskRepository.GetHistoryAsync(scheduledTaskId).ConfigureAwait(false);

        // The lookup is built afresh on every call, so each call asks the translation service for
        // every label, including labels no row needs.
        var dictionary = BuildLocalDictionary();

        // The projection changes the audit objects in place. It is materialised once, so
        // enumerating the result again does not convert values that were already converted.
        return scheduledTaskAudits.Select(x =>
        {
            // Only the coded fields set this flag. They are resolved after the switch by the
            // shared "Field_Value" lookup, while the other cases convert in place inside the
            // switch.
            var useDictionary = false;

            switch (x.Field)
            {
                case LinkedTaskOffsetTypeKey:
                case StatusKey:
                case StartModeKey:
                case OverwriteKey:
                case StopModeKey:
                case ContentTypeKey:
                case DestinationKey:
                case ReportFormatKey:
                    useDictionary = true;
                    break;
                // Both the new and the previous value are converted in every case, since an audit
                // row records a change from one value to the other.
                case StopDateKey:
                case StartDateKey:
                    x.NewValue = ConvertDateTime(x.NewValue);
                    x.PreviousValue = ConvertDateTime(x.PreviousValue);
                    break;
                // These values are stored as "count,unit", for example "3,2" on RunEvery, which
                // becomes "3 " followed by the translated Hours label. Field is passed as the
                // prefix so each field reads its own unit codes.
                case LinkedTaskOffsetKey:
                case FrequencyKey:
                // This field has its own codes, 1 to 4 for days to years, so "2,1" here reads as
                // two days, not two minutes.
                case LabExportFrequencyKey:
                case TrackingDelayKey:
                    x.NewValue = ConvertFrequency(x.NewValue, dictionary, x.Field);
                    x.PreviousValue = ConvertFrequency(x.PreviousValue, dictionary, x.Field);
                    break;
                // Export formats are not in the lookup; the raw text goes to the translation
                // service instead.
                case ExportFormatKey:
                    x.NewValue = ConvertExport(x.NewValue);
                    x.PreviousValue = ConvertExport(x.PreviousValue);
                    break;
                // For these fields the stored value itself is the lookup key. "Checked" and
                // "Unchecked" are translated, and any other non-empty value throws
                // KeyNotFoundException.
                case RecurringKey:
                case TaskTrackingKey:
                case SkipNoBreachKey:
                case SkipNoDataKey:
                case SkipNoNewDataKey:
                    x.NewValue = ConvertBasicValue(x.NewValue, dictionary);
                    x.PreviousValue = ConvertBasicValue(x.PreviousValue, dictionary);
                    break;
                // Only the literal "All" is translated; every other value stays as stored.
                case MonitoringScheduleKey:
                    x.NewValue = ConvertOneOption(x.NewValue, dictionary, AllText);
                    x.PreviousValue = ConvertOneOption(x.PreviousValue, dictionary, AllText);
                    break;
                // Likewise, only "NotLinked" is translated and other linked-task values are left
                // untouched.
                case LinkedTaskKey:
                    x.NewValue = ConvertOneOption(x.NewValue, dictionary, NotLinkedText);
                    x.PreviousValue = ConvertOneOption(x.PreviousValue, dictionary, NotLinkedText);
                    break;
            }

            if (useDictionary)
            {
                // The lookup key is "Field_Value", for example "Status_Active" or
                // "ReportFormat_2". A non-empty audit value with no matching entry throws
                // KeyNotFoundException. Null or empty values, such as the previous value on a
                // newly set field, are left as they are.
                if (!string.IsNullOrEmpty(x.NewValue))
                {
                    x.NewValue = dictionary[$"{x.Field}_{x.NewValue}"];
                }

                if (!string.IsNullOrEmpty(x.PreviousValue))
                {
                    x.PreviousValue = dictionary[$"{x.Field}_{x.PreviousValue}"];
                }
            }

            // The same instance is returned, so the list holds the repository's objects, now
            // carrying display text.
            return x;
        }).ToList();
    }

    /// <summary>
    /// A dictionary of frequencies, etc. to use in human-readable form
    /// </summary>
    /// <returns>The dictionary</returns>
    private Dictionary<string, string> BuildLocalDictionary()
    {
        // Keys are either "Field_Code" or a bare stored value ("Checked", "Unchecked", "All",
        // "NotLinked"). Status entries use the enum member names, so a status row must store a
        // name such as "Active" to be found. Start mode 1 and stop mode 1 reuse the start-date and
        // end-date translation keys as their labels. The report format names are literals and are
        // not translated. A duplicate key would make this initializer throw ArgumentException,
        // failing every history request.
        return new Dictionary<string, string>
        {
            { $"{StatusKey}_{Status.Deleted}", _translationService.GetTranslation(Status.Deleted.ToString()) },
            { $"{StatusKey}_{Status.Active}", _translationService.GetTranslation(Status.Active.ToString()) },
            { $"{StatusKey}_{Status.Archived}", _translationService.GetTranslation(Status.Archived.ToString()) },
            { $"{StatusKey}_{Status.Unapproved}", _translationService.GetTranslation(Status.Unapproved.ToString()) },
            { $"{StartModeKey}_0", _translationService.GetTranslation("ScheduleTaskStartCurrent") },
            { $"{StartModeKey}_1", _translationService.GetTranslation(StartDateKey) },
            { $"{StopModeKey}_0", _translationService.GetTranslation("ScheduledTaskRunIndefinitely") },
            { $"{StopModeKey}_1", _translationService.GetTranslation(StopDateKey) },
            { $"{FrequencyKey}_1", _translationService.GetTranslation("Minutes") },
            { $"{FrequencyKey}_2", _translationService.GetTranslation("Hours") },
            { $"{FrequencyKey}_3", _translationService.GetTranslation("Days") },
            { $"{FrequencyKey}_4", _translationService.GetTranslation("Weeks") },
            { $"{FrequencyKey}_5", _translationService.GetTranslation("Months") },
            { $"{FrequencyKey}_6", _translationService.GetTranslation("Years") },
            { $"{LinkedTaskOffsetKey}_1", _translationService.GetTranslation("Minutes") },
            { $"{LinkedTaskOffsetKey}_2", _translationService.GetTranslation("Hours") },
            { $"{LinkedTaskOffsetKey}_3", _translationService.GetTranslation("Days") },
            { $"{LinkedTaskOffsetKey}_4", _translationService.GetTranslation("Weeks") },
            { $"{LinkedTaskOffsetKey}_5", _translationService.GetTranslation("Months") },
            { $"{LinkedTaskOffsetKey}_6", _translationService.GetTranslation("Years") },
            { $"{TrackingDelayKey}_1", _translationService.GetTranslation("Minutes") },
            { $"{TrackingDelayKey}_2", _translationService.GetTranslation("Hours") },
            { $"{TrackingDelayKey}_3", _translationService.GetTranslation("Days") },
            { $"{TrackingDelayKey}_4", _translationService.GetTranslation("Weeks") },
            { $"{TrackingDelayKey}_5", _translationService.GetTranslation("Months") },
            { $"{TrackingDelayKey}_6", _translationService.GetTranslation("Years") },
            { $"{DestinationKey}_1", _translationService.GetTranslation("Email") },
            { $"{DestinationKey}_2", _translationService.GetTranslation("File") },
            { $"{OverwriteKey}_0", _translationService.GetTranslation("ScheduledTaskExistingFileChoiceOverwriteFile") },
            { $"{OverwriteKey}_1", _translationService.GetTranslation("ScheduledTaskExistingFileChoiceAddNumericTag") },
            { $"{OverwriteKey}_2", _translationService.GetTranslation("ScheduledTaskExistingFileChoiceAddTimestamp") },
            { $"{ContentTypeKey}_1", _translationService.GetTranslation("ReminderText") },
            { $"{ContentTypeKey}_2", _translationService.GetTranslation("AutomatedReport") },
            { $"{ContentTypeKey}_3", _translationService.GetTranslation("AutomatedExport") },
            { $"{ContentTypeKey}_4", _translationService.GetTranslation("AutomatedLabExport") },
            { $"{ReportFormatKey}_1", "PDF" },
            { $"{ReportFormatKey}_2", "HTML" },
            { $"{ReportFormatKey}_3", "RPT" },
            { $"{ReportFormatKey}_4", "Word" },
            { "Checked", _translationService.GetTranslation("Checked") },
            { "Unchecked", _translationService.GetTranslation("Unchecked") },
            { $"{LabExportFrequencyKey}_1", _translationService.GetTranslation("Days") },
            { $"{LabExportFrequencyKey}_2", _translationService.GetTranslation("Weeks") },
            { $"{LabExportFrequencyKey}_3", _translationService.GetTranslation("Months") },
            { $"{LabExportFrequencyKey}_4", _translationService.GetTranslation("Years") },
            { AllText, _translationService.GetTranslation(AllText) },
            { NotLinkedText, _translationService.GetTranslation(NotLinkedText) },
            { $"{LinkedTaskOffsetTypeKey}_1", _translationService.GetTranslation("BeforeLinkedTask") },
            { $"{LinkedTaskOffsetTypeKey}_2", _translationService.GetTranslation("AfterLinkedTask") },
            { $"{LinkedTaskOffsetTypeKey}_3", _translationService.GetTranslation("AfterLinkedTaskCompletion") },
        };
    }

    /// <summary>
    /// Converts a date and time value into human friendly form, if possible
    /// </summary>
    /// <param name="value">The value to convert</param>
    /// <returns>The converted value</returns>
    private string ConvertDateTime(string value)
    {
        // DateTime.TryParse reads the text with the current culture. Text it cannot parse, as well
        // as null or empty values, is returned unchanged.
        if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out var dateValue))
        {
            // The output is the current culture's long date followed by its short time, so the
            // displayed text depends on the culture of the running thread.
            value = $"{dateValue.ToLongDateString()} {dateValue.ToShortTimeString()}";
        }

        return value;
    }

    /// <summary>
    /// Converts a frequency numeric value into human friendly form, if possible
    /// </summary>
    /// <param name="value">The value to convert</param>
    /// <param name="dictionary">The dictionary holding the translations for the multiplier values</param>
    /// <param name="prefix">The prefix to use to extract the multiplier value from the dictionary</param>
    /// <returns>The converted value</returns>
    private string ConvertFrequency(string value, Dictionary<string, string> dictionary, string prefix)
    {
        // Null or empty values, such as the previous value on a field's first setting, are
        // returned unchanged.
        if (!string.IsNullOrEmpty(value))
        {
            // The value must contain a comma, otherwise parts[1] throws IndexOutOfRangeException.
            // Anything after a second comma is ignored.
            var parts = value.Split(',');

            // For example, "15,1" with prefix "TimeToComplete" looks up "TimeToComplete_1" and
            // yields "15 " plus the translated Minutes label. The count is copied as text and
            // never parsed. A unit code missing from the lookup throws KeyNotFoundException.
            value = string.Format(CultureInfo.InvariantCulture, "{0} {1}", parts[0], dictionary[$"{prefix}_{parts[1]}"]);
        }

        return value;
    }

    /// <summary>
    /// Converts a report export format value into human friendly form, if possible
    /// </summary>
    /// <param name="value">The value to convert</param>
    /// <returns>The converted value</returns>
    private string ConvertExport(string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            // No lookup entry is involved, so an unexpected format cannot raise a missing-key
            // error in this method.
            value = _translationService.CleanAndTranslate(value);
        }

        return value;
    }

    /// <summary>
    /// Converts a basic value into human friendly form, if possible
    /// </summary>
    /// <param name="value">The value to convert</param>
    /// <param name="dictionary">The dictionary holding the translations</param>
    /// <returns>The converted value</returns>
    private string ConvertBasicValue(string value, Dictionary<string, string> dictionary)
    {
        if (!string.IsNullOrEmpty(value))
        {
            // The whole value is the key here, not "Field_Value" as in the coded branch of
            // GetHistoryAsync.
            value = dictionary[value];
        }

        return value;
    }

    /// <summary>
    /// Converts a validation list value into human friendly form, if possible
    /// </summary>
    /// <param name="value">The value to convert</param>
    /// <param name="dictionary">The dictionary holding the translations</param>
    /// <param name="theOneOption">The value in the validation list that is translated, all others remain as they are</param>
    /// <returns>The converted value</returns>
    private string ConvertOneOption(string value, Dictionary<string, string> dictionary, string theOneOption)
    {
        // The comparison is ordinal and case-sensitive, so "all" or "notlinked" would stay
        // untranslated.
        if (!string.IsNullOrEmpty(value) && value == theOneOption)
        {
            value = dictionary[value];
        }

        return value;
    }
}
