/*
 * Gives one record's required sName, its nullable planned date, a double completion percentage and
 * an integer Checkedout value.
 */
using System;

namespace RENBEBEX.DAL.Results.MonitoringSchedules;

public class VisitRecordFieldPercentageResult
{
    public int lVisitRecordID { get; set; }
    public required string sName { get; set; }
    public DateTime? dtPlanned { get; set; }
    public double FieldPercentageComplete { get; set; }
    public int Checkedout { get; set; }
}
