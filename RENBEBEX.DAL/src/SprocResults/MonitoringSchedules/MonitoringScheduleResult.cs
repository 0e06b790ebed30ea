/*
 * Carries the full settings of one schedule as mutable auto-properties with no behaviour of its
 * own. Delays and frequencies are split into a double amount and a separate unit field, so an
 * amount means nothing without its unit. Nullable fields keep absence apart from zero or false,
 * while the non-nullable strings still start null until assigned. Five bSend flags sit beside five
 * message and subject string pairs, one for each alert kind.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleResult
    {
        public int              lMonitoringScheduleID                { get; set; }
        public string           sName                                { get; set; } = null!;
        public string           sComment                             { get; set; } = null!;
        public DateTime         dtStart                              { get; set; }
        /// <summary>
        /// lFrequency and the custom frequency amount and unit are all nullable, so any may be
        /// absent; nothing here enforces which one applies.
        /// </summary>
        public int?             lFrequency                           { get; set; }
        public double?          dCustomFrequency                     { get; set; }
        public int?             lCustomFrequencyUnit                 { get; set; }
        /// <summary>
        /// Each delay pairs a double amount with the int units field that follows it, so a value
        /// such as 1.5 can only be read once its unit is known.
        /// </summary>
        public double           dSampleDelay                         { get; set; }
        public int              lSampleDelayUnits                    { get; set; }
        public double           dAnalysisDelay                       { get; set; }
        public int              lAnalysisDelayUnits                  { get; set; }
        /// <summary>
        /// Nullable, so a schedule with no recorded last visit reads null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime?        dtLastVisit                          { get; set; }
        public bool             bSampleReference                     { get; set; }
        public bool             bSendReminder                        { get; set; }
        public double           dReminderDelay                       { get; set; }
        public int              lReminderDelayUnits                  { get; set; }
        public bool             bSendStatusReport                    { get; set; }
        public double           dStatusReportDelay                   { get; set; }
        public int              lStatusReportDelayUnits              { get; set; }
        public bool             bDeleted                             { get; set; }
        public bool             bSendMissingResults                  { get; set; }
        public bool             bSendMissingSamples                  { get; set; }
        /// <summary>
        /// bInactive and the auto-reactivation contact and date are nullable; a null bInactive
        /// differs from false, so checks must handle three states.
        /// </summary>
        public bool?            bInactive                            { get; set; }
        public int?             lAutoReactivationContactID           { get; set; }
        public DateTime?        dtAutoReactivation                   { get; set; }
        public bool?            bNextVisitManual                     { get; set; }
        public DateTime?        dtNextVisit                          { get; set; }
        /// <summary>
        /// A double with no range check, so nothing here clamps it to any bounds.
        /// </summary>
        public double           dPercentageToComplete                { get; set; }
        public string           sProjectNumber                       { get; set; } = null!;
        public bool             bFastTrack                           { get; set; }
        public string           sSampleMatrix                        { get; set; } = null!;
        public bool             bHazardous                           { get; set; }
        public bool             bAdHoc                               { get; set; }
        public bool             bManageSuites                        { get; set; }
        public bool             bManualVariables                     { get; set; }
        /// <summary>
        /// Typed int, unlike the bool flags around it, so it can hold more than two settings.
        /// </summary>
        public int              lAutomaticSampleRefs                 { get; set; }
        /// <summary>
        /// Typed byte, so values are limited to 0–255.
        /// </summary>
        public byte             lStatusID                            { get; set; }
        public int?             lUpdateUserID                        { get; set; }
        public DateTime?        dtUpdate                             { get; set; }
        public bool             bManageTestCosts                     { get; set; }
        public bool             bAllSampleTypes                      { get; set; }
        public bool             bMicroVisit                          { get; set; }
        /// <summary>
        /// Nullable bools: null, false and true are three distinct states.
        /// </summary>
        public bool?            bReplicatePercentage                 { get; set; }
        public bool?            bExpectAllSampleTypes                { get; set; }
        /// <summary>
        /// Each message and subject pair starts null until assigned, even though the type is
        /// non-nullable.
        /// </summary>
        public string           sReminderMessage                     { get; set; } = null!;
        public string           sReminderSubject                     { get; set; } = null!;
        public string           sMissingSampleMessage                { get; set; } = null!;
        public string           sMissingSampleSubject                { get; set; } = null!;
        public string           sMissingResultsMessage               { get; set; } = null!;
        public string           sMissingResultsSubject               { get; set; } = null!;
        public string           sStatusReportMessage                 { get; set; } = null!;
        public string           sStatusReportSubject                 { get; set; } = null!;
        public bool             bAssignedDateFromPreviousVisit       { get; set; }
        /// <summary>
        /// Data frequency and import delay use byte unit codes (0–255), unlike the int units used
        /// by the delays above.
        /// </summary>
        public double           dDataFrequency                       { get; set; }
        public byte             yDataFrequencyUnit                   { get; set; }
        public double           dImportDelay                         { get; set; }
        public byte             yImportDelayUnit                     { get; set; }
        public bool             bCompletenessChecker                 { get; set; }
        /// <summary>
        /// Nullable, so a schedule may carry no parent id at all.
        /// </summary>
        public int?             lParentMonitoringScheduleID          { get; set; }
        /// <summary>
        /// Four byte fields, each limited to 0–255; nothing here checks them against one another.
        /// </summary>
        public byte             yInitialDateOffsetOption             { get; set; }
        public byte             yOffsetDayOfMonth                    { get; set; }
        public byte             yOffsetDayOfWeekID                   { get; set; }
        public byte             yOffsetWeek                          { get; set; }
        public bool             bSendSamplingComplete                { get; set; }
        public string           sSamplingCompleteMessage             { get; set; } = null!;
        public string           sSamplingCompleteSubject             { get; set; } = null!;
        /// <summary>
        /// bHasChildren and bInAHierarchy are ints, not bools, so code should test them
        /// numerically, for example with != 0.
        /// </summary>
        public int              bHasChildren                         { get; set; }
        public int              bInAHierarchy                        { get; set; }
    }
}
