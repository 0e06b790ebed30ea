using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Common.Types;

/// <summary>
/// The visit status ids the calendar compares a visit's StatusId with; they are the stored
/// VisitRecordStatus values.
/// </summary>
public enum VisitStatus
{
    Cancelled = VisitRecordStatus.Cancelled,
    Closed = VisitRecordStatus.Closed,
    Complete = VisitRecordStatus.Complete
}
