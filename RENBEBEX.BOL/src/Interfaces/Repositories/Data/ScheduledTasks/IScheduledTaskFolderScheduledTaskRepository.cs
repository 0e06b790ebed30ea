/*
 * Manages links between folders and scheduled tasks, each addressed by a folder id and scheduled
 * task id pair.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;

public interface IScheduledTaskFolderScheduledTaskRepository
{
    Task<IEnumerable<int>> GetForAsync(int folderId);

    Task AddAsync(int folderId, int scheduledTaskId);

    Task RemoveAsync(int folderId, int scheduledTaskId);
}
