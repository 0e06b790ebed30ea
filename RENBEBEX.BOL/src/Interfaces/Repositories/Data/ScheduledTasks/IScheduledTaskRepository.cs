namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;

/// <summary>
/// Asynchronous contract for scheduled tasks. It reads tasks by id, by name or by condition, and
/// returns audit history and linkable tasks. It also archives, deletes, restores, pauses, resumes
/// and saves them. Archive, delete, restore and save take the acting user's principalities, while
/// pause and resume take only the id.
/// </summary>
public interface IScheduledTaskRepository
{
    Task<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int scheduledTaskId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTask>> GetByConditionAsync(int conditionId);

    /// <summary>
    /// Takes the same condition id as GetByConditionAsync and returns the same ScheduledTask shape.
    /// </summary>
    Task<IEnumerable<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTask>> GetNotInConditionAsync(int conditionId);

    Task<IEnumerable<int>> GetScheduledTaskObligationConditionAssociationsAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, int scheduledTaskId);

    Task<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTask> GetAsync(int scheduledTaskId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Audits.AuditHistory>> GetHistoryAsync(int scheduledTaskId);

    /// <summary>
    /// scheduledTaskFolderId is nullable, so a call may omit the folder.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetLinkableTasksAsync(int scheduledTaskId, int? scheduledTaskFolderId);

    Task<IEnumerable<KeyValuePair<int, string>>> GetAllArchivedAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<KeyValuePair<int, string>>> GetAllDeletedAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task DeleteAsync(int id, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task ArchiveAsync(int id, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task RestoreAsync(int id, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTask> GetScheduledTaskByNameAsync(string name);

    Task PauseAsync(int scheduleTaskId);

    Task ResumeAsync(int scheduleTaskId);

    /// <summary>
    /// A single SaveAsync returns an int; the interface declares no separate add or update.
    /// </summary>
    Task<int> SaveAsync(RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTask scheduleTask, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);
}
