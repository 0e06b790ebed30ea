/*
 * Holds one full visit record: schedule link, name, planned and actual dates, delay settings, send
 * options, completion percentages, flags and update fields. Nearly every field is nullable. The
 * non-nullable ones are lVisitRecordId, yFieldReportSendStatus, bManageSuites, bManualVariables,
 * bManageTestCosts, dtLoaded, dtEndDate and bSamplingComplete, and each takes its type default
 * when unset.
 */
using RENBEBEX.DAL.Interfaces;
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordResult
{
    public int lVisitRecordId { get; set; }
    public int? lMonitoringScheduleId { get; set; }
    public string? sName { get; set; }
    public string? sComment { get; set; }
    public DateTime? dtPlanned { get; set; }
    public DateTime? dtActual { get; set; }
    /// <summary>
    /// Each delay is a nullable double paired with a nullable int unit field, for the sample,
    /// analysis, reminder and status report delays.
    /// </summary>
    public double? dSampleDelay { get; set; }
    public int? lSampleDelayUnits { get; set; }
    public double? dAnalysisDelay { get; set; }
    public int? lAnalysisDelayUnits { get; set; }
    public bool? bSampleReference { get; set; }
    public int? lSendReminder { get; set; }
    public double? dReminderDelay { get; set; }
    public int? lReminderDelayUnits { get; set; }
    public int? lSendStatusReport { get; set; }
    public double? dStatusReportDelay { get; set; }
    public int? lStatusReportDelayUnits { get; set; }
    public bool? bDeleted { get; set; }
    public int? lSendMissingResults { get; set; }
    public int? lSendMissingSamples { get; set; }
    public int? lSendSamplingComplete { get; set; }
    /// <summary>
    /// A non-nullable byte, so it is 0 when unassigned.
    /// </summary>
    public byte yFieldReportSendStatus { get; set; }
    public int? lStatus { get; set; }
    public double? dPercentageComplete { get; set; }
    public double? dPercentageCompleteIncludingUnapproved { get; set; }
    public bool? bSamplesRecorded { get; set; }
    public DateTime? dtRevisedPlannedDate { get; set; }
    public DateTime? dtCheckedLast { get; set; }
    public string? sProjectNumber { get; set; }
    public bool? bFastTrack { get; set; }
    public string? sSampleMatrix { get; set; }
    public bool? bHazardous { get; set; }
    public bool? bAdHoc { get; set; }
    public bool bManageSuites { get; set; }
    public bool bManualVariables { get; set; }
    /// <summary>
    /// lStatusId is a nullable byte, separate from the nullable int lStatus above.
    /// </summary>
    public byte? lStatusId { get; set; }
    public int? lUpdateUserId { get; set; }
    public DateTime? dtUpdate { get; set; }
    public bool bManageTestCosts { get; set; }
    public bool? bAllSampleTypes { get; set; }
    public bool? bMicroVisit { get; set; }
    public bool? bReplicatePercentage { get; set; }
    public string? sVisitRef { get; set; }
    public bool? bExpectAllSampleTypes { get; set; }
    public DateTime? dtLabReceived { get; set; }
    public DateTime? dtComplete { get; set; }
    public bool? bCompletenessChecker { get; set; }
    /// <summary>
    /// The data frequency and the import delay use nullable byte unit fields, unlike the int unit
    /// fields of the earlier delays.
    /// </summary>
    public double? dDataFrequency { get; set; }
    public byte? yDataFrequencyUnit { get; set; }
    public double? dImportDelay { get; set; }
    public byte? yImportDelayUnit { get; set; }
    /// <summary>
    /// dtLoaded and dtEndDate are non-nullable, so each reads DateTime.MinValue when unassigned.
    /// </summary>
    public DateTime dtLoaded { get; set; }
    public DateTime dtEndDate { get; set; }
    /// <summary>
    /// Two nullable ints side by side, so either one can be missing on its own.
    /// </summary>
    public int? lExpected { get; set; }
    public int? lFound { get; set; }
    public bool bSamplingComplete { get; set; }
    public string? sStatusName { get; set; }

}
