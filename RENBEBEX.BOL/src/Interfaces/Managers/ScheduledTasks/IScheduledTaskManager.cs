/*
 * Async contract for scheduled tasks: read detail by id, create, update, build a default task, and
 * list archived or deleted tasks per user.
 */
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;

public interface IScheduledTaskManager
{
    Task<ScheduledTask> GetScheduleTaskDetailAsync(int scheduleTaskId);

    Task<int> CreateAsync(ScheduledTask scheduleTask, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes no arguments and returns a ScheduledTask object; its signature does not show it being
    /// persisted.
    /// </summary>
    Task<ScheduledTask> CreateDefaultScheduledTaskAsync();

    /// <summary>
    /// Returns int and string pairs, filtered by the user's principalities.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetArchivedAsync(UserPrincipalities userPrincipalities);

    Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities);

    Task<int> UpdateAsync(ScheduledTask scheduleTask, UserPrincipalities userPrincipalities);
}
