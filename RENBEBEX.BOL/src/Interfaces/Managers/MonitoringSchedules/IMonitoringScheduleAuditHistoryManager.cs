/*
 * Declares a single asynchronous lookup that returns audit history entries for one monitoring
 * schedule id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
    public interface IMonitoringScheduleAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int monitoringScheduleId);
    }
}
