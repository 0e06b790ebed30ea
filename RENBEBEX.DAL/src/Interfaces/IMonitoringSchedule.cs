/*
 * Read-only view of a monitoring schedule's id, start, next visit, ad hoc flag and frequency
 * settings.
 */
namespace RENBEBEX.DAL.Interfaces;

public interface IMonitoringSchedule
{
    bool bAdHoc { get; }
    DateTime? dtNextVisit { get; }
    DateTime? dtStart { get; }
    int lMonitoringScheduleID { get; }
    int? lFrequency { get; }
    int? lCustomFrequencyUnit { get; }
    double? dCustomFrequency { get; }
}
