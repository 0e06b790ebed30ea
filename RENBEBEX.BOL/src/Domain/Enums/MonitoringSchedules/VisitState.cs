/*
 * Visit states; Pending is 0 and so the default.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum VisitState
{
    Pending,
    Cancelled,
    Closed,
    Complete
}
