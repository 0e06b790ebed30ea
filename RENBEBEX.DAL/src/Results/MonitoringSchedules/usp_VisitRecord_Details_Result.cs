/*
 * Holds the detail view of one visit record: schedule and visit names, planned, next, min and max
 * dates, completion percentages, sample reference options, four input number-format strings,
 * management flags, status and the visit-type flags.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class usp_VisitRecord_Details_Result
{
    public string ScheduleName { get; set; }
    public string VisitName { get; set; }
    public int? lMonitoringScheduleID { get; set; }
    public string sComment { get; set; }
    public DateTime? dtPlanned { get; set; }
    /// <summary>
    /// dPercentageComplete is nullable but FieldPercentageComplete is a plain double, so only the
    /// first one can be null.
    /// </summary>
    public double? dPercentageComplete { get; set; }
    public double FieldPercentageComplete { get; set; }
    public DateTime? dtNextDate { get; set; }
    public bool? bSampleReference { get; set; }
    public bool bAutoCreateSampleRefs { get; set; }
    public bool? bExpectAllSampleTypes { get; set; }
    public DateTime? dtMinDate { get; set; }
    public DateTime? dtMaxDate { get; set; }
    public string sInputCulture { get; set; }
    public string sInputLang { get; set; }
    public string sInputDecimal { get; set; }
    public string sThousand { get; set; }
    public bool? bManageSuites { get; set; }
    public bool? bManageTestCosts { get; set; }
    public bool? bManualVariables { get; set; }
    /// <summary>
    /// lStatus is a non-nullable int, kept beside the status text sStatus.
    /// </summary>
    public int lStatus { get; set; }
    public string sStatus { get; set; }
    public bool? bTreatCommasAsDecimals { get; set; }
    public bool bMicroVisit { get; set; }
    public bool isCheckerVisit { get; set; }
}
