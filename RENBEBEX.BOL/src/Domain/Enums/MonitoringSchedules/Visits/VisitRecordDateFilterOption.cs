/*
 * Which visit date a filter uses; PlannedOrRevised is 0 and so the default.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules.Visits;

public enum VisitRecordDateFilterOption
{
    PlannedOrRevised,
    Planned,
    Revised,
    Actual
}
