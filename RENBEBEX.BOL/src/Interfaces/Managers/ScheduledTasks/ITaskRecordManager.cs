/*
 * Async contract for task records: list them for one schedule or across schedules within optional
 * date bounds, update one with linked document ids, and delete one by id.
 */
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;

public interface ITaskRecordManager
{
    /// <summary>
    /// fromDate and toDate are nullable, so either bound may be left open; the filter option
    /// decides how the dates are applied.
    /// </summary>
    Task<IEnumerable<TaskRecord>> GetForScheduleAsync(int scheduledTaskId, DateTime? fromDate, DateTime? toDate, TaskRecordDateFilterOption dateFilterOption, UserPrincipalities userPrincipalities);

    /// <summary>
    /// The parameter order differs from GetForScheduleAsync, with the option first and
    /// principalities before the flag, so positional calls must not be copied across.
    /// </summary>
    Task<IEnumerable<TaskRecord>> GetAsync(TaskRecordDateFilterOption dateOption, DateTime? fromDate, DateTime? toDate, UserPrincipalities userPrincipalities, bool showTrackedTasksOnly);

    /// <summary>
    /// Takes the document ids to attach alongside the record.
    /// </summary>
    Task UpdateAsync(TaskRecord taskRecord, IEnumerable<int> documentIds, UserPrincipalities userPrincipalities);
    
    Task DeleteAsync(int taskRecordId, UserPrincipalities userPrincipalities);
}
