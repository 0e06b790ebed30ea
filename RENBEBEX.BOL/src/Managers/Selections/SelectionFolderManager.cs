/*
 * Manages selection folders. Every add, update and delete is followed by an object-log entry. Both
 * read methods pass the repository's folders through ParseFolders, which sorts them by name.
 * ParseFolders also turns the folders that have no Id into labelled virtual folders at the end of
 * the list: my private selections, other users' private selections, then ungrouped.
 * GetDuplicateAsync supports checking a folder name before saving.
 */
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionFolderManager : ISelectionFolderManager
    {
        private readonly ISelectionFolderRepository _selectionFolderRepository;
        private readonly ITranslationService _translationService;
        private readonly IObjectLogRepository _objectLogRepository;

        public SelectionFolderManager(ISelectionFolderRepository selectionFolderRepository, ITranslationService translationService,
                                      IObjectLogRepository objectLogRepository)
        {
            _selectionFolderRepository = selectionFolderRepository;
            _translationService = translationService;
            _objectLogRepository = objectLogRepository;
        }

        public async Task AddAsync(SelectionFolder folder, UserPrincipalities userPrincipalities)
        {
            // The log entry is written only after the repository call returns. If the write
            // throws, nothing is logged. folder.Id must have a value by the time the log call
            // runs, or Nullable.Value throws InvalidOperationException.
            await _selectionFolderRepository.AddAsync(folder, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SelectionFolder, folder.Id.Value, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
        }

        public async Task UpdateAsync(SelectionFolder folder, UserPrincipalities userPrincipalities)
        {
            await _selectionFolderRepository.UpdateAsync(folder, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SelectionFolder, folder.Id.Value, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(int selectionFolderId, UserPrincipalities userPrincipalities)
        {
            // The id is logged after the delete, so the log entry refers to a folder that no
            // longer exists in the repository.
            await _selectionFolderRepository.DeleteAsync(selectionFolderId).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SelectionFolder, selectionFolderId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<IEnumerable<SelectionFolder>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            var folders = await _selectionFolderRepository.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            return ParseFolders(folders);
        }

        public async Task<IEnumerable<SelectionFolder>> GetAllAsync(UserPrincipalities userPrincipalities)
        {
            var folders = await _selectionFolderRepository.GetAllAsync(userPrincipalities).ConfigureAwait(false);
            return ParseFolders(folders);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> UnselectedSelectionsAsync(int selectionFolderId)
        {
            return _selectionFolderRepository.UnselectedSelectionsAsync(selectionFolderId);
        }

        public async Task<int?> GetDuplicateAsync(string name, int? existingFolderId)
        {
            // The folder being edited is excluded, so saving a folder under its own name is not a
            // duplicate. For a new folder existingFolderId is null, so no key is excluded and
            // every match counts.
            var ids = (await _selectionFolderRepository.ByNameAsync(name).ConfigureAwait(false)).Where(x => x.Key != existingFolderId);
            // Returns the first clashing folder id, or null when no other folder has the name.
            return ids.Any() ? (int?)ids.First().Key : null;
        }

        private IEnumerable<SelectionFolder> ParseFolders(IEnumerable<SelectionFolder> allFolders)
        {
            // Sorting happens before the virtual folders are moved, so they are appended after the
            // alphabetically ordered real folders.
            var folders = allFolders.OrderBy(x => x.Name).ToList();
            // This must run before the ungrouped lookup. ParsePrivateSelections gives the private
            // folders ids, and the lookup below relies on the ungrouped folder being the only one
            // still without an Id.
            folders = ParsePrivateSelections(folders);

            // A folder with no Id that holds no private selections is the catch-all for selections
            // outside any folder. Only the first such folder is handled.
            var folderWithNoGroup = folders.FirstOrDefault(x => !x.Id.HasValue && !x.ArePrivateSelections);
            if (folderWithNoGroup != null)
            {
                folderWithNoGroup.Name = _translationService.GetTranslation("Ungrouped");
                // Removing and re-adding moves the folder to the end, after the private folders,
                // whatever its translated name sorts to.
                folders.Remove(folderWithNoGroup);
                folders.Add(folderWithNoGroup);
            }
            return folders;
        }

        private List<SelectionFolder> ParsePrivateSelections(List<SelectionFolder> folders)
        {
            // Only the first folder that has no Id and is flagged as both private and the current
            // user's own is relabelled.
            var folderWithPrivateSelections = folders.FirstOrDefault(x => !x.Id.HasValue && x.ArePrivateSelections && x.AreMyPrivateSelections);
            if (folderWithPrivateSelections != null)
            {
                folderWithPrivateSelections.Name = _translationService.GetTranslation("MyPrivateSelections");
                // The fixed id -1 marks this virtual folder for callers. It also stops the later
                // !Id.HasValue checks from matching it again.
                folderWithPrivateSelections.Id = -1;
                folders.Remove(folderWithPrivateSelections);
                // Moving it to the end leaves the final order as real folders, then -1, then -2,
                // then ungrouped.
                folders.Add(folderWithPrivateSelections);
            }

            var folderWithOtherPrivateSelections = folders.FirstOrDefault(x => !x.Id.HasValue && x.ArePrivateSelections && !x.AreMyPrivateSelections);
            if (folderWithOtherPrivateSelections != null)
            {
                folderWithOtherPrivateSelections.Name = _translationService.GetTranslation("OtherPrivateSelections");
                // The id -2 keeps other users' private selections apart from the current user's
                // folder, which uses -1.
                folderWithOtherPrivateSelections.Id = -2;
                folders.Remove(folderWithOtherPrivateSelections);
                folders.Add(folderWithOtherPrivateSelections);
            }
            return folders;
        }
    }
}
