/*
 * Holds a scheduled task list row with most of ScheduledTaskResult's fields, but without
 * bNonRecurring, the escalation contact and message fields, the linked task and offset fields, and
 * sExportFileName. Its strings have no initializers and start null.
 */
using System;

namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class usp_ScheduledTask_List_Result
    {
        public int lScheduledTaskID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        /// <summary>
        /// The fixed-date flags are plain bools, while dtStart and dtStop are nullable.
        /// </summary>
        public bool bStartFromFixedDate { get; set; }
        public bool bStopAtFixedDate { get; set; }
        public Nullable<System.DateTime> dtStart { get; set; }
        public Nullable<System.DateTime> dtStop { get; set; }
        /// <summary>
        /// Frequency and its unit are separate nullable ints, with no rule tying them together
        /// here.
        /// </summary>
        public Nullable<int> lFrequency { get; set; }
        public Nullable<int> lFrequencyUnit { get; set; }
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
        /// The skip flags are nullable, so each can be true, false or unknown.
        /// </summary>
        public Nullable<bool> bSkipIfNoData { get; set; }
        public Nullable<bool> bSkipIfNoThresholds { get; set; }
        public Nullable<System.DateTime> dtLatestData { get; set; }
        public Nullable<bool> bSkipIfNoNewData { get; set; }
        /// <summary>
        /// Export range and task delay each pair a nullable amount with a nullable unit code.
        /// </summary>
        public Nullable<double> dLabExportRange { get; set; }
        public Nullable<int> lLabExportRangeUnit { get; set; }
        public Nullable<int> lMonitoringScheduleID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bTaskTracking { get; set; }
        public Nullable<int> lAssignedUserID { get; set; }
        public Nullable<double> dTaskDelay { get; set; }
        public Nullable<int> lTaskDelayUnits { get; set; }
        /// <summary>
        /// lassignedcontactid is spelled in lower case, unlike lAssignedContactID in
        /// ScheduledTaskResult; C# names are case-sensitive, so code must use this exact spelling.
        /// </summary>
        public Nullable<int> lassignedcontactid { get; set; }
    }
}
