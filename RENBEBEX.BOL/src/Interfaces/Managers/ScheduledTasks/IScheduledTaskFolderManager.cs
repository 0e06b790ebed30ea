/*
 * Async contract for scheduled task folders: add and update return an int, and delete takes an id
 * with principalities. Reads list active folders and all folders per user, fetch one folder by
 * name, and list the folders linked to a task. A separate call replaces a task's folder links.
 */
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;

public interface IScheduledTaskFolderManager
{
    Task<int> AddAsync(ScheduledTaskFolder scheduledTaskFolder, UserPrincipalities userPrincipalities);

    Task DeleteAsync(int scheduledTaskId,
                     UserPrincipalities userPrincipalities);

    Task<IEnumerable<ScheduledTaskFolder>> GetActiveAsync(UserPrincipalities userPrincipalities);

    Task<ScheduledTaskFolder> GetByNameAsync(string name);

    /// <summary>
    /// Returns int and string pairs, not ScheduledTaskFolder objects.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns the folders linked to one scheduled task as int and string pairs.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetForScheduledTaskAsync(int scheduledTaskId);

    Task<int> UpdateAsync(ScheduledTaskFolder scheduledTaskFolder, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes the task id and a folder id sequence; it takes no principalities.
    /// </summary>
    Task UpdateAssociationsAsync(int scheduledTaskId, IEnumerable<int> folderIds);
}
