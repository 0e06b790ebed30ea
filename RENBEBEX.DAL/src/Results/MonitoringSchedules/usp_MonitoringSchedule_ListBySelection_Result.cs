/*
 * Lists one monitoring schedule with its nullable start and next-visit dates, a name, frequency
 * settings and the flags bAdHoc and bInactive. It implements IMonitoringSchedule, so it can be
 * passed wherever that interface is expected.
 */
using RENBEBEX.DAL.Interfaces;
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_MonitoringSchedule_ListBySelection_Result : IMonitoringSchedule
{
    public int lMonitoringScheduleID { get; set; }
    public DateTime? dtStart { get; set; }
    public DateTime? dtNextVisit { get; set; }
    public string sName { get; set; }
    public int? lFrequency { get; set; }
    public int? lCustomFrequencyUnit { get; set; }
    public double? dCustomFrequency { get; set; }
    public bool bAdHoc { get; set; }
    public bool? bInactive { get; set; }
}
