/*
 * Asynchronous contract for scheduled task folders. Add and update return an int, and delete goes
 * by id. Reads list folders for a user, return one folder by name, or list the folders for one
 * scheduled task.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;

public interface IScheduledTaskFolderRepository
{
    Task<int> AddAsync(RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTaskFolder folder);

    Task DeleteAsync(int id);

    /// <summary>
    /// Unlike GetAllAsync, returns full ScheduledTaskFolder objects rather than id and string
    /// pairs.
    /// </summary>
    Task<IEnumerable<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTaskFolder>> GetAllActiveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTaskFolder> GetByNameAsync(string name);

    Task<IEnumerable<KeyValuePair<int, string>>> GetForScheduledTaskAsync(int scheduledTaskId);

    Task<int> UpdateAsync(RENBEBEX.BOL.Domain.ScheduledTasks.ScheduledTaskFolder folder);
}
