/*
 * Holds the full settings of one monitoring schedule: start and frequency, delays with their unit
 * fields, alert switches with their message and subject texts, visit dates, data import settings
 * and hierarchy markers. Nullable value types keep "not set" apart from zero or false, while the
 * non-nullable ones read 0, false or DateTime.MinValue when a value was never assigned. Each delay
 * is split into a double amount and a separate units field, so the two must always be read
 * together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleResult
    {
        public int lMonitoringScheduleID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
        public DateTime dtStart { get; set; }
        /// <summary>
        /// lFrequency, dCustomFrequency and lCustomFrequencyUnit are each nullable, and each can be
        /// null independently of the others.
        /// </summary>
        public int? lFrequency { get; set; }
        public double? dCustomFrequency { get; set; }
        public int? lCustomFrequencyUnit { get; set; }
        /// <summary>
        /// The delay amounts are doubles, so with its units field an amount such as 1.5 can express
        /// a fraction of a unit.
        /// </summary>
        public double dSampleDelay { get; set; }
        public int lSampleDelayUnits { get; set; }
        public double dAnalysisDelay { get; set; }
        public int lAnalysisDelayUnits { get; set; }
        public DateTime? dtLastVisit { get; set; }
        public bool bSampleReference { get; set; }
        public bool bSendReminder { get; set; }
        public double dReminderDelay { get; set; }
        public int lReminderDelayUnits { get; set; }
        public bool bSendStatusReport { get; set; }
        public double dStatusReportDelay { get; set; }
        public int lStatusReportDelayUnits { get; set; }
        public bool bDeleted { get; set; }
        public bool bSendMissingResults { get; set; }
        public bool bSendMissingSamples { get; set; }
        /// <summary>
        /// bInactive is a nullable bool, so null is a third state apart from false that callers
        /// must handle.
        /// </summary>
        public bool? bInactive { get; set; }
        public int? lAutoReactivationContactID { get; set; }
        public DateTime? dtAutoReactivation { get; set; }
        /// <summary>
        /// bNextVisitManual and dtNextVisit are both nullable and can each be null on their own.
        /// </summary>
        public bool? bNextVisitManual { get; set; }
        public DateTime? dtNextVisit { get; set; }
        public double dPercentageToComplete { get; set; }
        public string sProjectNumber { get; set; }
        public bool bFastTrack { get; set; }
        public string sSampleMatrix { get; set; }
        public bool bHazardous { get; set; }
        public bool bAdHoc { get; set; }
        public bool bManageSuites { get; set; }
        public bool bManualVariables { get; set; }
        public bool bAutoCreateSampleRefs { get; set; }
        /// <summary>
        /// lStatusID is stored as a byte, so only values from 0 to 255 fit.
        /// </summary>
        public byte lStatusID { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public bool bManageTestCosts { get; set; }
        public bool bAllSampleTypes { get; set; }
        public bool bMicroVisit { get; set; }
        /// <summary>
        /// bReplicatePercentage and bExpectAllSampleTypes are nullable bools, unlike the other
        /// flags around them.
        /// </summary>
        public bool? bReplicatePercentage { get; set; }
        public bool? bExpectAllSampleTypes { get; set; }
        public string sFieldReportBody { get; set; }
        public string sFieldReportSubject { get; set; }
        public string sReminderMessage { get; set; }
        public string sReminderSubject { get; set; }
        public string sMissingSampleMessage { get; set; }
        public string sMissingSampleSubject { get; set; }
        public string sMissingResultsMessage { get; set; }
        public string sMissingResultsSubject { get; set; }
        public string sStatusReportMessage { get; set; }
        public string sStatusReportSubject { get; set; }
        public bool bAssignedDateFromPreviousVisit { get; set; }
        public double dDataFrequency { get; set; }
        /// <summary>
        /// Unlike the int units fields earlier in this class, the data frequency and import delay
        /// units are nullable bytes.
        /// </summary>
        public byte? yDataFrequencyUnit { get; set; }
        public double dImportDelay { get; set; }
        public byte? yImportDelayUnit { get; set; }
        public bool bCompletenessChecker { get; set; }
        /// <summary>
        /// This id is nullable, so a schedule can be held without a parent schedule id.
        /// </summary>
        public int? lParentMonitoringScheduleID { get; set; }
        /// <summary>
        /// The offset option and its day-of-month, day-of-week and week values are plain bytes that
        /// read 0 when unset.
        /// </summary>
        public byte yInitialDateOffsetOption { get; set; }
        public byte yOffsetDayOfMonth { get; set; }
        public byte yOffsetDayOfWeekID { get; set; }
        public byte yOffsetWeek { get; set; }
        public bool bSendSamplingComplete { get; set; }
        public string sSamplingCompleteMessage { get; set; }
        public string sSamplingCompleteSubject { get; set; }
        /// <summary>
        /// bHasChildren and bInAHierarchy are ints, not bools, so callers compare them numerically.
        /// </summary>
        public int bHasChildren { get; set; }
        public int bInAHierarchy { get; set; }
        public bool bAutoComplete { get; set; }
    }
}
