using RENBEBEX.DAL.Interfaces;
using System;
namespace RENBEBEX.DAL.Results.CompletenessCheckers
{
    /// <summary>
    /// lMonitoringScheduleID and bAdHoc are non-nullable, so these columns must never come back
    /// NULL.
    /// </summary>
    public class usp_CompletenessChecker_ListBySelection_Result
    {
        //
        // Summary:
        //     [FieldAlias('lMonitoringScheduleID' Column='lMonitoringScheduleID')]
        public int lMonitoringScheduleID { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtStart' Column='dtStart')]
        public DateTime? dtStart { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtNextVisit' Column='dtNextVisit')]
        public DateTime? dtNextVisit { get; set; }
        //
        // Summary:
        //     [FieldAlias('sName' Column='sName')]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias('lFrequency' Column='lFrequency')]
        public int? lFrequency { get; set; }
        //
        // Summary:
        //     [FieldAlias('lCustomFrequencyUnit' Column='lCustomFrequencyUnit')]
        public int? lCustomFrequencyUnit { get; set; }
        //
        // Summary:
        //     [FieldAlias('dCustomFrequency' Column='dCustomFrequency')]
        public double? dCustomFrequency { get; set; }
        //
        // Summary:
        //     [FieldAlias('bAdHoc' Column='bAdHoc')]
        public bool bAdHoc { get; set; }
        //
        // Summary:
        //     [FieldAlias('bInactive' Column='bInactive')]
        public bool? bInactive { get; set; }
    }
    /// <summary>
    /// Row from the completeness checker list, exposed through IMonitoringSchedule.
    /// </summary>
    public class usp_CompletenessChecker_List_Result : IMonitoringSchedule
    {
        //
        // Summary:
        //     [FieldAlias("lMonitoringScheduleID", "{tblWeb_MDE_MonitoringSchedule}")]
        public int lMonitoringScheduleID { get; set; }
        //
        // Summary:
        //     [FieldAlias("sName", "{tblWeb_MDE_MonitoringSchedule}")]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias("sComment", "{tblWeb_MDE_MonitoringSchedule}")]
        public string sComment { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtStart", "{tblWeb_MDE_MonitoringSchedule}")]
        public DateTime? dtStart { get; set; }
        //
        // Summary:
        //     [FieldAlias("lFrequency", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lFrequency { get; set; }
        //
        // Summary:
        //     [FieldAlias("dCustomFrequency", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dCustomFrequency { get; set; }
        //
        // Summary:
        //     [FieldAlias("lCustomFrequencyUnit", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lCustomFrequencyUnit { get; set; }
        //
        // Summary:
        //     [FieldAlias("dSampleDelay", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dSampleDelay { get; set; }
        //
        // Summary:
        //     [FieldAlias("lSampleDelayUnits", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lSampleDelayUnits { get; set; }
        //
        // Summary:
        //     [FieldAlias("dAnalysisDelay", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dAnalysisDelay { get; set; }
        //
        // Summary:
        //     [FieldAlias("lAnalysisDelayUnits", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lAnalysisDelayUnits { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtLastVisit", "{tblWeb_MDE_MonitoringSchedule}")]
        public DateTime? dtLastVisit { get; set; }
        //
        // Summary:
        //     [FieldAlias("bSampleReference", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bSampleReference { get; set; }
        //
        // Summary:
        //     [FieldAlias("bSendReminder", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bSendReminder { get; set; }
        //
        // Summary:
        //     [FieldAlias("dReminderDelay", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dReminderDelay { get; set; }
        //
        // Summary:
        //     [FieldAlias("lReminderDelayUnits", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lReminderDelayUnits { get; set; }
        //
        // Summary:
        //     [FieldAlias("bSendStatusReport", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bSendStatusReport { get; set; }
        //
        // Summary:
        //     [FieldAlias("dStatusReportDelay", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dStatusReportDelay { get; set; }
        //
        // Summary:
        //     [FieldAlias("lStatusReportDelayUnits", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lStatusReportDelayUnits { get; set; }
        //
        // Summary:
        //     [FieldAlias("bDeleted", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bDeleted { get; set; }
        //
        // Summary:
        //     [FieldAlias("bSendMissingResults", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bSendMissingResults { get; set; }
        //
        // Summary:
        //     [FieldAlias("bSendMissingSamples", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bSendMissingSamples { get; set; }
        //
        // Summary:
        //     [FieldAlias("bInactive", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bInactive { get; set; }
        //
        // Summary:
        //     [FieldAlias("bNextVisitManual", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bNextVisitManual { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtNextVisit", "{tblWeb_MDE_MonitoringSchedule}")]
        public DateTime? dtNextVisit { get; set; }
        //
        // Summary:
        //     [FieldAlias("dPercentageToComplete", "{tblWeb_MDE_MonitoringSchedule}")]
        public double? dPercentageToComplete { get; set; }
        //
        // Summary:
        //     [FieldAlias("sProjectNumber", "{tblWeb_MDE_MonitoringSchedule}")]
        public string sProjectNumber { get; set; }
        //
        // Summary:
        //     [FieldAlias("bFastTrack", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bFastTrack { get; set; }
        //
        // Summary:
        //     [FieldAlias("sSampleMatrix", "{tblWeb_MDE_MonitoringSchedule}")]
        public string sSampleMatrix { get; set; }
        //
        // Summary:
        //     [FieldAlias("bHazardous", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bHazardous { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAdHoc", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bAdHoc { get; set; }
        //
        // Summary:
        //     [FieldAlias("bManageSuites", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bManageSuites { get; set; }
        //
        // Summary:
        //     [FieldAlias("bManualVariables", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bManualVariables { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAutoCreateSampleRefs", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool bAutoCreateSampleRefs { get; set; }
        //
        // Summary:
        //     [FieldAlias("lStatusID", "{tblWeb_MDE_MonitoringSchedule}")]
        public byte? lStatusID { get; set; }
        //
        // Summary:
        //     [FieldAlias("lUpdateUserID", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lUpdateUserID { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtUpdate", "{tblWeb_MDE_MonitoringSchedule}")]
        public DateTime? dtUpdate { get; set; }
       
        //
        // Summary:
        //     [FieldAlias("bManageTestCosts", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bManageTestCosts { get; set; }

        /// <summary>
        /// The interface wants a plain bool, so a NULL in bAdHoc reads as false through the
        /// interface. Direct access still sees null.
        /// </summary>
        bool IMonitoringSchedule.bAdHoc => bAdHoc.GetValueOrDefault();
    }

    /// <summary>
    /// Visit row joined with its schedule, exposed through IVisitRecord. Fields aliased
    /// "completeness" come from that derived set, not from a table.
    /// </summary>
    public class usp_CompletenessSummary_ListBySelection_Result : IVisitRecord
    {
        //
        // Summary:
        //     [FieldAlias("lVisitRecordID", "{tblWeb_MDE_VisitRecord}")]
        public int lVisitRecordID { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtActual", "{tblWeb_MDE_VisitRecord}")]
        public DateTime? dtActual { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtPlanned", "{tblWeb_MDE_VisitRecord}")]
        public DateTime? dtPlanned { get; set; }
        //
        // Summary:
        //     [FieldAlias("sName", "{tblWeb_MDE_MonitoringSchedule}")]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias("lStatus", "{tblWeb_MDE_VisitRecord}")]
        public int? lStatus { get; set; }
        //
        // Summary:
        //     [FieldAlias("lMonitoringScheduleID", "{tblWeb_MDE_MonitoringSchedule}")]
        public int? lMonitoringScheduleID { get; set; }
        //
        // Summary:
        //     [FieldAlias("bAdHoc", "{tblWeb_MDE_MonitoringSchedule}")]
        public bool? bAdHoc { get; set; }
        //
        // Summary:
        //     [FieldAlias("lCellBackColor", "completeness")]
        public int? lCellBackColor { get; set; }
        //
        // Summary:
        //     [FieldAlias("sStatus", "completeness")]
        public string sStatus { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtResultsDue", "completeness")]
        public DateTime? dtResultsDue { get; set; }
        //
        // Summary:
        //     [FieldAlias("dPercentageComplete", "completeness")]
        public double dPercentageComplete { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtOriginalSchedule", "completeness")]
        public DateTime? dtOriginalSchedule { get; set; }
    }
    /// <summary>
    /// Calendar variant of the summary. It has the same fields as the selection variant but a
    /// different recorded source.
    /// </summary>
    public class usp_CompletenessSummary_ListForCalendar_Result : IVisitRecord
    {
        //
        // Summary:
        //     [FieldAlias('lMonitoringScheduleID' Column='lMonitoringScheduleID')]
        public int? lMonitoringScheduleID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sName' Column='sName')]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias('dPercentageComplete' Column='dPercentageComplete')]
        public double dPercentageComplete { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtActual' Column='dtActual')]
        public DateTime? dtActual { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtPlanned' Column='dtPlanned')]
        public DateTime? dtPlanned { get; set; }
        //
        // Summary:
        //     [FieldAlias('lVisitRecordID' Column='lVisitRecordID')]
        public int lVisitRecordID { get; set; }
        //
        // Summary:
        //     [FieldAlias('lStatus' Column='lStatus')]
        public int? lStatus { get; set; }
        //
        // Summary:
        //     [FieldAlias('lCellBackColor' Column='lCellBackColor')]
        public int? lCellBackColor { get; set; }
        //
        // Summary:
        //     [FieldAlias('sStatus' Column='sStatus')]
        public string sStatus { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtResultsDue' Column='dtResultsDue')]
        public DateTime? dtResultsDue { get; set; }
        //
        // Summary:
        //     [FieldAlias('dtOriginalSchedule' Column='dtOriginalSchedule')]
        public DateTime? dtOriginalSchedule { get; set; }
    }
}
