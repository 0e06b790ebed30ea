/*
 * Manages sample template folders: creating, editing and deleting a folder together with its
 * member templates, and reading folders with the name of the user who last updated them filled in.
 * Folder rows are saved through the folder repository. Membership is written one template at a
 * time with AddToFolderAsync and RemoveFromFolderAsync. Each write path ends with an entry in the
 * object log, and the read paths look up each folder's update user in the users repository.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.SampleTemplates
{
    public class SampleTemplateFolderManager : ISampleTemplateFolderManager
    {
        private readonly ISampleTemplateFolderRepository _sampleTemplateFolderRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;

        public SampleTemplateFolderManager(
            ISampleTemplateFolderRepository sampleTemplateFolderRepository,
            IObjectLogRepository objectLogRepository,
            IUsersRepository usersRepository)
        {
            _sampleTemplateFolderRepository = sampleTemplateFolderRepository;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
        }

        public async Task AddAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities)
        {
            // The incoming Id is zeroed before saving and replaced with the Id that SaveAsync
            // returns, so the caller's folder carries the new Id afterwards and the membership
            // rows use it.
            folder.Id = 0;
            int folderId = await _sampleTemplateFolderRepository.SaveAsync(folder, userPrincipalities).ConfigureAwait(false);
            folder.Id = folderId;

            // Each entry's Key is the template Id linked to the new folder; an empty collection
            // leaves the folder with no templates.
            foreach (var sampleTemplate in folder.SampleTemplates)
            {
                await _sampleTemplateFolderRepository.AddToFolderAsync(folderId, sampleTemplate.Key).ConfigureAwait(false);
            }

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplateFolder,
                folderId,
                Domain.Enums.Objects.LogEntryType.CreatedManually,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities)
        {
            await _sampleTemplateFolderRepository.DeleteAsync(folderId).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.SampleTemplateFolder,
                folderId,
                Domain.Enums.Objects.LogEntryType.Deleted,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task EditAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities)
        {
            // The stored folder is loaded first so its current members can be compared with the
            // edited set. If no folder has this Id, nothing is saved or logged and the call
            // returns quietly.
            var existing = await _sampleTemplateFolderRepository.GetAsync(folder.Id).ConfigureAwait(false);

            if (existing != null)
            {
                await _sampleTemplateFolderRepository.SaveAsync(folder, userPrincipalities).ConfigureAwait(false);

                // Membership is diffed by template Id. For stored {1, 2, 3} and edited {2, 3, 4},
                // template 4 is added and template 1 removed, while 2 and 3 are left untouched.
                var existingTemplateIds = existing.SampleTemplates.Select(x => x.Key).ToList();
                var newTemplateIds = folder.SampleTemplates.Select(x => x.Key).ToList();

                var templatesToAdd = newTemplateIds.Where(x => !existingTemplateIds.Contains(x));
                foreach (var templateId in templatesToAdd)
                {
                    await _sampleTemplateFolderRepository.AddToFolderAsync(folder.Id, templateId).ConfigureAwait(false);
                }

                var templatesToRemove = existingTemplateIds.Where(x => !newTemplateIds.Contains(x));
                foreach (var templateId in templatesToRemove)
                {
                    await _sampleTemplateFolderRepository.RemoveFromFolderAsync(folder.Id, templateId).ConfigureAwait(false);
                }

                // Logged only after the folder row and every membership change have been written;
                // an exception in any earlier call skips the log entry.
                await _objectLogRepository.AddAsync(
                    Domain.Enums.Objects.ObjectType.SampleTemplateFolder,
                    folder.Id,
                    Domain.Enums.Objects.LogEntryType.Changed,
                    userPrincipalities).ConfigureAwait(false);
            }
        }

        public async Task<IEnumerable<SampleTemplateFolder>> GetActiveAsync()
        {
            var folders = await _sampleTemplateFolderRepository.GetActiveAsync().ConfigureAwait(false);

            // Fills in the update user name on each returned folder before handing the collection
            // back.
            await AddUpdateUserNamesToFoldersAsync(folders).ConfigureAwait(false);

            return folders;
        }

        public async Task<SampleTemplateFolder> GetByNameAsync(string name)
        {
            var folder = await _sampleTemplateFolderRepository.GetByNameAsync(name).ConfigureAwait(false);

            if (folder != null)
            {
                await AddUpdateUserNameToFolderAsync(folder).ConfigureAwait(false);
            }

            return folder;
        }
        private async Task AddUpdateUserNamesToFoldersAsync(IEnumerable<SampleTemplateFolder> folders)
        {
            foreach (var folder in folders)
            {
                await AddUpdateUserNameToFolderAsync(folder).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A folder with no UpdateUserId keeps whatever UpdateUsername it already had. One whose
        /// user is not found gets an empty string rather than null.
        /// </summary>
        private async Task AddUpdateUserNameToFolderAsync(SampleTemplateFolder folder)
        {
            if (folder.UpdateUserId.HasValue)
            {
                var dbUser = await _usersRepository.GetByIdAsync(folder.UpdateUserId.Value).ConfigureAwait(false);
                folder.UpdateUsername = dbUser?.Name ?? string.Empty;
            }
        }
    }
}
