/*
 * Manages threshold folders, which group thresholds by id. Reads go straight to the folder
 * repository, while writes add extra steps around it. Creating a folder saves it, adds one
 * membership row per threshold, then writes a creation log entry. Updating compares stored and
 * requested memberships through the associated-object update service and logs a change, and
 * deleting removes the folder and logs it. UpdateAssociationsAsync works from the other side,
 * setting which folders one threshold belongs to; every membership write takes the folder id first
 * and the threshold id second.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Thresholds
{
    public class ThresholdFolderManager : IThresholdFolderManager
    {
        private readonly IThresholdFolderRepository _thresholdFolderRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        public ThresholdFolderManager
        (
            IThresholdFolderRepository thresholdFolderRepository,
            IObjectLogRepository objectLogRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService
        )
        {
            _thresholdFolderRepository = thresholdFolderRepository;
            _objectLogRepository = objectLogRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
        {
            return _thresholdFolderRepository.GetAllAsync(userPrincipalities);
        }

        public Task<IEnumerable<ThresholdFolder>> GetActiveAsync(UserPrincipalities userPrincipalities)
        {
            return _thresholdFolderRepository.GetActiveAsync(userPrincipalities);
        }

        public async Task AddAsync(ThresholdFolder folder, UserPrincipalities userPrincipalities)
        {
            // Resetting Id to 0 keeps any caller-supplied id from reaching SaveAsync; the id
            // SaveAsync returns is then written back so the caller's object carries the stored id.
            folder.Id = 0;
            int folderId = await _thresholdFolderRepository.SaveAsync(folder).ConfigureAwait(false);
            folder.Id = folderId;

            // Each key of folder.Thresholds is a threshold id and gets its own AddToFolderAsync
            // call; an empty collection adds no memberships, but the folder is still saved and
            // logged.
            foreach (KeyValuePair<int, string> kvp in folder.Thresholds)
            {
                await _thresholdFolderRepository.AddToFolderAsync(folderId, kvp.Key).ConfigureAwait(false);
            }

            await _objectLogRepository.AddAsync(ObjectType.ThresholdFolder, folderId, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
        }

        public async Task UpdateAsync(ThresholdFolder folder, UserPrincipalities userPrincipalities)
        {
            // The stored folder is read before saving so its old membership list is still
            // available for comparison; if it is not found for these principalities, nothing is
            // saved, synced or logged and the method returns without error.
            ThresholdFolder? existing = await _thresholdFolderRepository.GetAsync(folder.Id, userPrincipalities).ConfigureAwait(false);

            if (existing != null)
            {
                await _thresholdFolderRepository.SaveAsync(folder).ConfigureAwait(false);

                // Both lists hold threshold ids; for stored {1,2} and requested {2,3}, 3 is the
                // new membership and 1 the dropped one. The update callback does nothing, so a
                // threshold in both lists causes no write from here.
                await _associatedObjectUpdateService.UpdateAsync
                (
                    key => key,
                    existing.Thresholds.Select(x => x.Key).ToList(),
                    folder.Thresholds.Select(x => x.Key).ToList(),
                    id => _thresholdFolderRepository.AddToFolderAsync(folder.Id, id),
                    (updated, a) => Task.CompletedTask,
                    id => _thresholdFolderRepository.RemoveFromFolderAsync(folder.Id, id)
                ).ConfigureAwait(false);

                await _objectLogRepository.AddAsync(ObjectType.ThresholdFolder, folder.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Deletes without first reading the folder; the Deleted log entry is written once the
        /// repository call has returned.
        /// </summary>
        public async Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities)
        {
            await _thresholdFolderRepository.DeleteAsync(folderId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.ThresholdFolder, folderId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public Task<ThresholdFolder?> GetByNameAsync(string name)
        {
            return _thresholdFolderRepository.GetByNameAsync(name);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForThresholdAsync(int thresholdId)
        {
            return _thresholdFolderRepository.GetForThresholdAsync(thresholdId);
        }

        public async Task UpdateAssociationsAsync(int thresholdId, IEnumerable<int> folderIds)
        {
            IEnumerable<KeyValuePair<int, string>> existingFolders = await GetForThresholdAsync(thresholdId).ConfigureAwait(false);

            // Here the compared ids are folders, not thresholds, so the callbacks put the loop id
            // in the folder position and thresholdId in the threshold position. This method writes
            // no object log entry.
            await _associatedObjectUpdateService.UpdateAsync
            (
                id => id,
                existingFolders.Select(x => x.Key).ToList(),
                folderIds,
                id => _thresholdFolderRepository.AddToFolderAsync(id, thresholdId),
                (updated, existing) => Task.CompletedTask,
                id => _thresholdFolderRepository.RemoveFromFolderAsync(id, thresholdId)
            ).ConfigureAwait(false);
        }
    }
}
