/*
 * Lists one visit record with its dates, completion, status, cell colour and schedule link. It
 * implements IVisitRecord, as usp_VisitRecord_ListForCalendar_Result also does.
 */
using RENBEBEX.DAL.Interfaces;
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListBySelection_Result : IVisitRecord
{
    public bool? bAdHoc { get; set; }
    public double? dPercentageComplete { get; set; }
    public DateTime? dtActual { get; set; }
    public DateTime? dtPlanned { get; set; }
    public DateTime? dtResultsDue { get; set; }
    public DateTime? dtSamplesDue { get; set; }
    public int? lCellBackColor { get; set; }
    public int? lMonitoringScheduleID { get; set; }
    public int? lStatus { get; set; }
    /// <summary>
    /// Here lVisitRecordID is nullable, while the calendar result type declares it non-nullable, so
    /// code that handles both types must allow for null.
    /// </summary>
    public int? lVisitRecordID { get; set; }
    public bool bCompletenessChecker { get; set; }
    public string sName { get; set; }
    public string sStatus { get; set; }
}
