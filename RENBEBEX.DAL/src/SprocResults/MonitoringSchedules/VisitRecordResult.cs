/*
 * Carries every setting and progress figure for one visit as mutable auto-properties with no
 * behaviour. Most fields are nullable, which keeps absence apart from zero or false. The
 * exceptions are the id, the strings (which still start null until assigned), three management
 * flags, dtLoaded, dtEndDate and bSamplingComplete. Alert send settings here are nullable ints
 * rather than the bools on the schedule result, and delays again pair a double amount with a
 * separate unit field.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordResult
    {
        public int          lVisitRecordId                       { get; set; }
        /// <summary>
        /// Nullable, so a visit may carry no schedule id.
        /// </summary>
        public int?         lMonitoringScheduleId                { get; set; }
        public string       sName                                { get; set; } = null!;
        public string       sComment                             { get; set; } = null!;
        public DateTime?    dtPlanned                            { get; set; }
        public DateTime?    dtActual                             { get; set; }
        public double?      dSampleDelay                         { get; set; }
        public int?         lSampleDelayUnits                    { get; set; }
        public double?      dAnalysisDelay                       { get; set; }
        public int?         lAnalysisDelayUnits                  { get; set; }
        public bool?        bSampleReference                     { get; set; }
        /// <summary>
        /// The lSend fields are nullable ints, so null, zero and any other integer are all possible
        /// values.
        /// </summary>
        public int?         lSendReminder                        { get; set; }
        public double?      dReminderDelay                       { get; set; }
        public int?         lReminderDelayUnits                  { get; set; }
        public int?         lSendStatusReport                    { get; set; }
        public double?      dStatusReportDelay                   { get; set; }
        public int?         lStatusReportDelayUnits              { get; set; }
        public bool?        bDeleted                             { get; set; }
        public int?         lSendMissingResults                  { get; set; }
        public int?         lSendMissingSamples                  { get; set; }
        public int?         lSendSamplingComplete                { get; set; }
        public int?         lStatus                              { get; set; }
        /// <summary>
        /// Two completion figures are kept, one including unapproved results; both are nullable
        /// doubles with no range check here.
        /// </summary>
        public double?      dPercentageComplete                  { get; set; }
        public double?      dPercentageCompleteIncludingUnapproved { get; set; }
        public bool?        bSamplesRecorded                     { get; set; }
        public DateTime?    dtRevisedPlannedDate                 { get; set; }
        public DateTime?    dtCheckedLast                        { get; set; }
        public string       sProjectNumber                       { get; set; } = null!;
        public bool?        bFastTrack                           { get; set; }
        public string       sSampleMatrix                        { get; set; } = null!;
        public bool?        bHazardous                           { get; set; }
        public bool?        bAdHoc                               { get; set; }
        public bool         bManageSuites                        { get; set; }
        public bool         bManualVariables                     { get; set; }
        /// <summary>
        /// Nullable byte, so values are 0–255 or null.
        /// </summary>
        public byte?        lStatusId                            { get; set; }
        public int?         lUpdateUserId                        { get; set; }
        public DateTime?    dtUpdate                             { get; set; }
        public bool         bManageTestCosts                     { get; set; }
        public bool?        bAllSampleTypes                      { get; set; }
        public bool?        bMicroVisit                          { get; set; }
        public bool?        bReplicatePercentage                 { get; set; }
        /// <summary>
        /// Starts null until assigned despite its non-nullable type.
        /// </summary>
        public string       sVisitRef                            { get; set; } = null!;
        public bool?        bExpectAllSampleTypes                { get; set; }
        public DateTime?    dtLabReceived                        { get; set; }
        public DateTime?    dtComplete                           { get; set; }
        public bool?        bCompletenessChecker                 { get; set; }
        public double?      dDataFrequency                       { get; set; }
        /// <summary>
        /// Unit codes for data frequency and import delay are nullable bytes, unlike the int units
        /// on the delays above.
        /// </summary>
        public byte?        yDataFrequencyUnit                   { get; set; }
        public double?      dImportDelay                         { get; set; }
        public byte?        yImportDelayUnit                     { get; set; }
        /// <summary>
        /// dtLoaded and dtEndDate are non-nullable, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime     dtLoaded                             { get; set; }
        public DateTime     dtEndDate                            { get; set; }
        /// <summary>
        /// Nullable counts where null differs from zero; a ratio such as 3 found of 4 expected
        /// (0.75) must guard against both null and a zero lExpected.
        /// </summary>
        public int?         lExpected                            { get; set; }
        public int?         lFound                               { get; set; }
        /// <summary>
        /// Non-nullable, so it reads false when the value is never set.
        /// </summary>
        public bool         bSamplingComplete                    { get; set; }
    }
}
