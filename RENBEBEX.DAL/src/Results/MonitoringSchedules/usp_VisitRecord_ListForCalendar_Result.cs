/*
 * Lists one visit record for a calendar, with original, planned, actual and due dates, completion,
 * status and cell colour. It implements IVisitRecord.
 */
using RENBEBEX.DAL.Interfaces;
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_ListForCalendar_Result : IVisitRecord
{
    /// <summary>
    /// This property is spelled bAdhoc here but bAdHoc in the selection result, so the two types do
    /// not share that property name.
    /// </summary>
    public bool? bAdhoc { get; set; }
    public double? dPercentageComplete { get; set; }
    public DateTime? dtActual { get; set; }
    public DateTime? dtOriginalSchedule { get; set; }
    public DateTime? dtPlanned { get; set; }
    public DateTime? dtResultsDue { get; set; }
    public DateTime? dtSamplesDue { get; set; }
    public int? lCellBackColor { get; set; }
    public int? lMonitoringScheduleID { get; set; }
    public int? lStatus { get; set; }
    public int lVisitRecordID { get; set; }
    public string sName { get; set; }
    public string sStatus { get; set; }
}
