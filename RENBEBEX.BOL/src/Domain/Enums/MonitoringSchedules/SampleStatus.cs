namespace RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

/// <summary>
/// Pending is zero and is the default sample status.
/// </summary>
public enum SampleStatus
{
    Pending,
    SampleTaken,
    SampleNotTaken,
    NotRequired,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Required,
    Incomplete,
    NotScheduled
}
