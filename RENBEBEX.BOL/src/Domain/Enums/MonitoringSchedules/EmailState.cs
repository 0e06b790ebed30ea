/*
 * Email states of pending, off or done; Pending is 0 and so the default.
 */
namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public enum EmailState
{
    Pending,
    Off,
    Done
}
