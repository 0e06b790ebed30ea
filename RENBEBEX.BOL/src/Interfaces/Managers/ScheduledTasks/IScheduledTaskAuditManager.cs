/*
 * Async read-only contract that returns audit history entries for one scheduled task by id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;

public interface IScheduledTaskAuditManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int scheduledTaskId);
}
