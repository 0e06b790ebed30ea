/*
 * Keeps scheduled task folders and their membership links in step, and records each change in the
 * object log. Add and Update first save the folder, then reconcile the folder's link rows against
 * its ScheduledTasks list through the associated-object update service, and only then write the
 * log entry. UpdateAssociationsAsync reconciles the same link table from the task's side. The read
 * methods pass straight through to the folder repository.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.ScheduledTasks;

public class ScheduledTaskFolderManager(
    IScheduledTaskFolderRepository scheduledTaskFolderRepository,
    IAssociatedObjectUpdateService associatedObjectUpdateService,
    IScheduledTaskFolderScheduledTaskRepository scheduledTaskFolderScheduledTaskRepository,
    IObjectLogRepository objectLogRepository) : IScheduledTaskFolderManager
{
    public async Task<int> AddAsync(ScheduledTaskFolder scheduledTaskFolder, UserPrincipalities userPrincipalities)
    {
        // The id is reset so the repository treats the folder as new. The id it returns is written
        // back before UpdateScheduledTasksAsync runs, because the link rows are keyed on
        // scheduledTaskFolder.Id.
        scheduledTaskFolder.Id = 0;
        scheduledTaskFolder.Id = await scheduledTaskFolderRepository.AddAsync(scheduledTaskFolder).ConfigureAwait(false);

        await UpdateScheduledTasksAsync(scheduledTaskFolder).ConfigureAwait(false);

        await objectLogRepository
            .AddAsync(ObjectType.ScheduledTaskFolder, scheduledTaskFolder.Id, LogEntryType.CreatedManually,
                userPrincipalities)
            .ConfigureAwait(false);

        return scheduledTaskFolder.Id;
    }

    public async Task DeleteAsync(int scheduledTaskFolderId,
        UserPrincipalities userPrincipalities)
    {
        // The log entry is written only after the delete returns, so a delete that throws leaves
        // no log entry.
        await scheduledTaskFolderRepository.DeleteAsync(scheduledTaskFolderId).ConfigureAwait(false);

        await objectLogRepository
            .AddAsync(ObjectType.ScheduledTaskFolder, scheduledTaskFolderId, LogEntryType.Deleted, userPrincipalities)
            .ConfigureAwait(false);
    }

    public Task<IEnumerable<ScheduledTaskFolder>> GetActiveAsync(UserPrincipalities userPrincipalities)
    {
        return scheduledTaskFolderRepository.GetAllActiveAsync(userPrincipalities);
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
    {
        return scheduledTaskFolderRepository.GetAllAsync(userPrincipalities);
    }

    public Task<ScheduledTaskFolder> GetByNameAsync(string name)
    {
        return scheduledTaskFolderRepository.GetByNameAsync(name);
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetForScheduledTaskAsync(
        int scheduledTaskId)
    {
        return scheduledTaskFolderRepository.GetForScheduledTaskAsync(scheduledTaskId);
    }

    public async Task<int> UpdateAsync(ScheduledTaskFolder scheduledTaskFolder,
        UserPrincipalities userPrincipalities)
    {
        // The log entry uses the id returned here, while the link reconciliation reads
        // scheduledTaskFolder.Id from the passed object.
        var scheduledTaskFolderId =
            await scheduledTaskFolderRepository.UpdateAsync(scheduledTaskFolder).ConfigureAwait(false);

        await UpdateScheduledTasksAsync(scheduledTaskFolder).ConfigureAwait(false);

        await objectLogRepository
            .AddAsync(ObjectType.ScheduledTaskFolder, scheduledTaskFolderId, LogEntryType.Changed, userPrincipalities)
            .ConfigureAwait(false);

        return scheduledTaskFolderId;
    }

    public async Task UpdateAssociationsAsync(int scheduledTaskId, IEnumerable<int> folderIds)
    {
        // These are the task's current folders as id-name pairs. Only the keys are compared with
        // folderIds, and because both sides are plain ints, the identity selector id => id serves
        // as the matching key.
        var oldList = await scheduledTaskFolderRepository.GetForScheduledTaskAsync(scheduledTaskId)
            .ConfigureAwait(false);

        // The link repository takes the folder id first and the task id second, the same order as
        // in UpdateScheduledTasksAsync. The two-argument callback is a no-op, so only adds and
        // removes write to the link table.
        await associatedObjectUpdateService.UpdateAsync(id => id, oldList.Select(x => x.Key), folderIds,
                id => scheduledTaskFolderScheduledTaskRepository.AddAsync(id, scheduledTaskId),
                (_, _) => Task.CompletedTask, id => scheduledTaskFolderScheduledTaskRepository.RemoveAsync(id, scheduledTaskId))
            .ConfigureAwait(false);
    }

    private async Task UpdateScheduledTasksAsync(ScheduledTaskFolder scheduledTaskFolder)
    {
        // GetForAsync yields the ids of the tasks linked to the folder now. They are compared with
        // the ids of the folder's ScheduledTasks list, so that list must be non-null even when the
        // folder is meant to be empty.
        var oldList = await scheduledTaskFolderScheduledTaskRepository.GetForAsync(scheduledTaskFolder.Id)
            .ConfigureAwait(false);

        await associatedObjectUpdateService.UpdateAsync(id => id, oldList,
                scheduledTaskFolder.ScheduledTasks.Select(x => x.Id),
                scheduledTaskId =>
                    scheduledTaskFolderScheduledTaskRepository.AddAsync(scheduledTaskFolder.Id, scheduledTaskId),
                (_, _) => Task.CompletedTask,
                scheduledTaskId => scheduledTaskFolderScheduledTaskRepository.RemoveAsync(scheduledTaskFolder.Id,
                    scheduledTaskId))
            .ConfigureAwait(false);
    }
}
