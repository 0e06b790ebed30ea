/*
 * Manages monitoring schedule folders by combining a folder repository, an object log and a user
 * lookup. Writes go to the repository first, then folder membership is synced one schedule at a
 * time, then a log entry is recorded for the folder. Reads that return whole folders fill in the
 * name of the last updating user from the users repository, while the key/name list reads pass
 * straight through. UpdateAssociationsAsync works from a schedule's side and hands the comparison
 * of current and requested folder ids to the associated object update service.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.BOL.Managers.MonitoringSchedules;

public class MonitoringScheduleFolderManager : IMonitoringScheduleFolderManager
{
    private readonly IMonitoringScheduleFolderRepository _monitoringScheduleFolderRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IUsersRepository _usersRepository;

    public MonitoringScheduleFolderManager(
        IMonitoringScheduleFolderRepository monitoringScheduleFolderRepository,
        IObjectLogRepository objectLogRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IUsersRepository usersRepository)
    {
        _monitoringScheduleFolderRepository = monitoringScheduleFolderRepository;
        _objectLogRepository = objectLogRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _usersRepository = usersRepository;
    }

    public async Task AddAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities)
    {
        // The incoming Id is cleared so SaveAsync receives 0. The id it returns is written back,
        // so the caller's object ends up carrying the stored id.
        folder.Id = 0;

        int folderId = await _monitoringScheduleFolderRepository.SaveAsync(folder, userPrincipalities).ConfigureAwait(false);

        folder.Id = folderId;

        // Links are made only after the save, because AddToFolderAsync needs the new folderId. An
        // empty MonitoringSchedules list links nothing.
        foreach (MonitoringScheduleFolderItem folderItem in folder.MonitoringSchedules)
        {
            await _monitoringScheduleFolderRepository.AddToFolderAsync(folderId, folderItem.Id).ConfigureAwait(false);
        }

        // The log entry is written last, so if the save or any link call throws, no
        // CreatedManually entry is recorded.
        await _objectLogRepository.AddAsync(ObjectType.MonitoringScheduleFolder, folderId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
    }

    public async Task<IEnumerable<MonitoringScheduleFolder>> GetActiveAsync(UserPrincipalities userPrincipalities)
    {
        var folders = await _monitoringScheduleFolderRepository.GetActiveAsync(userPrincipalities).ConfigureAwait(false);

        // UpdateUsername is set on each returned folder in place before the sequence is handed
        // back.
        await AddUpdateUserNamesToFoldersAsync(folders).ConfigureAwait(false);

        return folders;
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
        => _monitoringScheduleFolderRepository.GetAllAsync(userPrincipalities);

    public Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities)
        => _monitoringScheduleFolderRepository.GetHistoricAsync(userPrincipalities);

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities)
        => _monitoringScheduleFolderRepository.GetAdHocAsync(userPrincipalities);

    public Task<IEnumerable<KeyValuePair<int, string>>> GetPendingAsync(UserPrincipalities userPrincipalities)
        => _monitoringScheduleFolderRepository.GetPendingAsync(userPrincipalities);

    public async Task<MonitoringScheduleFolder?> GetByNameAsync(string name)
    {
        var folder = await _monitoringScheduleFolderRepository.GetByNameAsync(name).ConfigureAwait(false);

        // A missing folder skips the user lookup and is returned as null.
        if (folder is not null)
        {
            await AddUpdateUserNameToFolderAsync(folder).ConfigureAwait(false);
        }

        return folder;
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetForMonitoringScheduleAsync(int monitoringScheduleId)
        => _monitoringScheduleFolderRepository.GetForMonitoringScheduleAsync(monitoringScheduleId);

    public async Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities)
    {
        await _monitoringScheduleFolderRepository.DeleteAsync(folderId).ConfigureAwait(false);
        // The Deleted entry is logged only after the repository delete completes without throwing.
        await _objectLogRepository.AddAsync(ObjectType.MonitoringScheduleFolder, folderId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    public async Task EditAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities)
    {

        // Editing proceeds only when GetAsync finds the folder for these principalities. Otherwise
        // nothing is saved or logged, and no error is raised.
        var existing = await _monitoringScheduleFolderRepository.GetAsync(folder.Id, userPrincipalities).ConfigureAwait(false);

        if (existing is not null)
        {
            await _monitoringScheduleFolderRepository.SaveAsync(folder, userPrincipalities).ConfigureAwait(false);

            // Membership is synced by difference. For example, existing ids [1,2,3] and new ids
            // [2,3,4] add 4 and remove 1, while links for 2 and 3 are left untouched.
            var existingScheduleIds = existing.MonitoringSchedules.Select(x => x.Id).ToList();
            var newScheduleIds = folder.MonitoringSchedules.Select(x => x.Id).ToList();
            foreach (int scheduleId in newScheduleIds.Where(x => !existingScheduleIds.Contains(x)))
            {
                await _monitoringScheduleFolderRepository.AddToFolderAsync(folder.Id, scheduleId).ConfigureAwait(false);
            }
            foreach (int scheduleId in existingScheduleIds.Where(x => !newScheduleIds.Contains(x)))
            {
                await _monitoringScheduleFolderRepository.RemoveFromFolderAsync(folder.Id, scheduleId).ConfigureAwait(false);
            }

            await _objectLogRepository.AddAsync(ObjectType.MonitoringScheduleFolder, folder.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }
    }

    public async Task UpdateAssociationsAsync(int monitoringScheduleId, IEnumerable<int> folderIds)
    {
        var existingFolders = await _monitoringScheduleFolderRepository.GetForMonitoringScheduleAsync(monitoringScheduleId).ConfigureAwait(false);

        // Both sides are keyed by folder id using the identity selector. The add and remove
        // callbacks link or unlink this schedule for one folder id, and the update callback is a
        // completed no-op. Unlike the folder writes above, no object log entry is written here.
        await _associatedObjectUpdateService.UpdateAsync(
            objectId => objectId,
            existingFolders.Select(x => x.Key),
            folderIds,
            id => _monitoringScheduleFolderRepository.AddToFolderAsync(id, monitoringScheduleId),
            (updated, existing) => Task.CompletedTask,
            id => _monitoringScheduleFolderRepository.RemoveFromFolderAsync(id, monitoringScheduleId))
            .ConfigureAwait(false);
    }

    private async Task AddUpdateUserNamesToFoldersAsync(IEnumerable<MonitoringScheduleFolder> folders)
    {
        // Folders are handled one after another, with one user lookup per folder that has an
        // UpdateUserId.
        foreach (var folder in folders)
        {
            await AddUpdateUserNameToFolderAsync(folder).ConfigureAwait(false);
        }
    }

    private async Task AddUpdateUserNameToFolderAsync(MonitoringScheduleFolder folder)
    {
        // A folder without UpdateUserId keeps whatever UpdateUsername it already had.
        if (folder.UpdateUserId.HasValue)
        {
            var user = await _usersRepository.GetByIdAsync(folder.UpdateUserId.Value).ConfigureAwait(false);
            // An unknown user id yields an empty string rather than null.
            folder.UpdateUsername = user?.Name ?? string.Empty;
        }
    }
}
