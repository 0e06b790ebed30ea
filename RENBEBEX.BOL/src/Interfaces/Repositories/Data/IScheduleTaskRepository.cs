using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.ScheduleTask;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data;

/// <summary>
/// Contract for scheduled tasks and their folders. Tasks are either active, archived or deleted,
/// and can be paused and resumed.
/// </summary>
public interface IScheduleTaskRepository
{
    /// <summary>
    /// Get the entity or business object associated with the given scheduled task,
    /// along with the list of individuals who should be notified of the task.
    /// </summary>
    /// <param name="scheduledTaskId">Scheduled task.</param>
    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int scheduledTaskId);

    /// <summary>
    /// Get all scheduled tasks which are connected to the selected master prescriptive condition.
    /// </summary>
    /// <param name="conditionId">Master prescriptive condition.</param>
    Task<IEnumerable<ScheduleTask>> GetByConditionAsync(int conditionId);

    /// <summary>
    /// Get all scheduled tasks which are not connected to the selected master prescriptive condition.
    /// </summary>
    /// <param name="conditionId">Master prescriptive condition.</param>
    Task<IEnumerable<ScheduleTask>> GetNotInConditionAsync(int conditionId);

    /// <summary>
    /// Get the obligation conditions associated with the given scheduled task.
    /// </summary>
    /// <param name="userPrincipalities">User information.</param>
    /// <param name="scheduledTaskId">Scheduled task identifier.</param>
    Task<IEnumerable<int>> GetScheduledTaskObligationConditionAssociationsAsync(UserPrincipalities userPrincipalities,
        int scheduledTaskId);
    /// <summary>
    /// Get the scheduled task with the given identifier.
    /// </summary>
    /// <param name="scheduledTaskId">Scheduled task identifier.</param>
    Task<ScheduleTask> GetAsync(int scheduledTaskId);

    /// <summary>
    /// Gets the change history of a schedule task, including creation and logged changes.
    /// </summary>
    /// <param name="scheduledTaskId">Scheduled task identifier. </param>
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int scheduledTaskId);

    Task<IEnumerable<ScheduledTasksFolder>> GetActiveTaskFoldersAsync();

    /// <summary>
    /// Lists the other tasks that may be linked to the given task.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetLinkableTasksAsync(int scheduledTaskId);

    Task AddFolderAsync(ScheduledTasksFolder folder);
    Task UpdateFolderAsync(ScheduledTasksFolder folder);

    Task<IEnumerable<ScheduleTask>> GetAllActiveAsync();
    Task<IEnumerable<ScheduleTask>> GetAllArchivedAsync();
    Task<IEnumerable<ScheduleTask>> GetAllDeletedAsync();
    /// <summary>
    /// Delete, archive and restore take the acting user id; deleting a folder and pausing or
    /// resuming do not.
    /// </summary>
    Task DeleteAsync(int id, int userId);
    Task DeleteFolderAsync(int id);
    Task ArchiveAsync(int id, int userId);
    Task RestoreAsync(int id, int userId);

    /// <summary>
    /// Looks a task up by its name, not its id.
    /// </summary>
    Task<ScheduleTask> GetScheduledTaskByNameAsync(string name);

    Task PauseAsync(int scheduleTaskId);

    Task ResumeAsync(int scheduleTaskId);

    /// <summary>
    /// Save additional properties of the scheduled task.
    /// </summary>
    /// <param name="scheduleTask">The schedule task.</param>
    Task SaveAsync(ScheduleTask scheduleTask);
}
