/*
 * Holds the full definition of a scheduled task: identity and update details, timing rules, output
 * destination and content settings, email text, skip conditions, a lab export range, tracking and
 * assignment, an escalation message and a link to another task with an offset.
 * ScheduledTaskLinkedResult inherits all of these fields. The strings have no initializers and
 * start null, and the bool, byte, double and int fields without Nullable start at false or 0.
 */
using System;

namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class ScheduledTaskResult
    {
        public int lScheduledTaskID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        /// <summary>
        /// bNonRecurring, bStartFromFixedDate and bStopAtFixedDate are plain bools, while dtStart
        /// and dtStop are nullable, so a flag can be true with no date set.
        /// </summary>
        public bool bNonRecurring { get; set; }
        public bool bStartFromFixedDate { get; set; }
        public bool bStopAtFixedDate { get; set; }
        public Nullable<System.DateTime> dtStart { get; set; }
        public Nullable<System.DateTime> dtStop { get; set; }
        /// <summary>
        /// lFrequency and lFrequencyUnit are separate nullable ints, and this class does not check
        /// that they are set together.
        /// </summary>
        public Nullable<int> lFrequency { get; set; }
        public Nullable<int> lFrequencyUnit { get; set; }
        /// <summary>
        /// Destination, overwrite, content and report format are held as nullable int codes, with
        /// the string fields beside them supplying locations, names and keys.
        /// </summary>
        public Nullable<int> lDestinationType { get; set; }
        public string sBaseFileLocation { get; set; }
        public Nullable<int> lOverwriteMode { get; set; }
        public Nullable<int> lContentType { get; set; }
        public Nullable<int> lReportFormat { get; set; }
        public string sReport { get; set; }
        public string sContentKey { get; set; }
        public Nullable<int> lSelectionID { get; set; }
        public string sEmailSubject { get; set; }
        public string sEmailBody { get; set; }
        public string sTaskName { get; set; }
        public Nullable<System.DateTime> dtLastRun { get; set; }
        /// <summary>
        /// The three skip flags are nullable bools, and dtLatestData sits among them as the time
        /// reference.
        /// </summary>
        public Nullable<bool> bSkipIfNoData { get; set; }
        public Nullable<bool> bSkipIfNoThresholds { get; set; }
        public Nullable<System.DateTime> dtLatestData { get; set; }
        public Nullable<bool> bSkipIfNoNewData { get; set; }
        /// <summary>
        /// The export range and the task delay each pair a nullable amount with a nullable unit
        /// code.
        /// </summary>
        public Nullable<double> dLabExportRange { get; set; }
        public Nullable<int> lLabExportRangeUnit { get; set; }
        public Nullable<int> lMonitoringScheduleID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bTaskTracking { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<double> dTaskDelay { get; set; }
        public Nullable<int> lTaskDelayUnits { get; set; }
        public Nullable<int> lAssignedContactID { get; set; }
        public Nullable<int> lEscalationContactID { get; set; }
        public string sTaskEscalationSubject { get; set; }
        public string sTaskEscalationMessage { get; set; }
        /// <summary>
        /// The linked task id is nullable, but its offset type, amount and unit are plain values
        /// that default to 0 even when no task is linked.
        /// </summary>
        public Nullable<int> lLinkedScheduledTaskID { get; set; }
        public byte yLinkedTaskOffsetType { get; set; }
        public double dLinkedTaskOffset { get; set; }
        public int lLinkedTaskOffsetUnitId { get; set; }
        /// <summary>
        /// sExportFileName, like every string here, starts as null.
        /// </summary>
        public string sExportFileName { get; set; }
    }
}
