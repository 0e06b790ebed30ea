/*
 * Reads and edits threshold folders and the thresholds filed in them. The user-scoped reads send
 * the database the user id, the role name for Context.DatabaseId, the group ids and the desktop
 * user id, then map the rows with AutoMapper. A folder's thresholds come from a separate
 * per-folder query. Writes pass ids and names straight to single context calls, and deleting a
 * folder also clears its favourites entry.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Extensions;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ThresholdFolderRepository : BaseRepository, IThresholdFolderRepository
    {
        private readonly IMapper _mapper;

        public ThresholdFolderRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Returns the folders visible to the user as the key-value pairs the mapper builds from
        /// the folder rows, with no threshold lists filled in.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetThresholdFoldersForUser(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        /// <summary>
        /// Builds the full list for the user. If the user's threshold query returns any rows, a
        /// default-constructed folder holding all of them goes first. Each visible folder is then
        /// added with its own thresholds, fetched by one query per folder. With three folders the
        /// method makes five database calls, and with no thresholds and no folders it returns an
        /// empty list.
        /// </summary>
        public Task<IEnumerable<ThresholdFolder>> GetActiveAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<IEnumerable<ThresholdFolder>>(() =>
            {
                var folders = new List<ThresholdFolder>();

                var thresholds = Context.GetThresholdsForUser(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                if (thresholds.Any())
                {
                    var uncategorised = new ThresholdFolder();
                    uncategorised.Thresholds.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(thresholds));
                    folders.Add(uncategorised);
                }

                var folderResults = Context.GetThresholdFoldersForUser(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                foreach (var folder in _mapper.Map<IEnumerable<ThresholdFolder>>(folderResults))
                {
                    var folderThresholds = Context.GetThresholdsForFolder(folder.Id);
                    folder.Thresholds.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folderThresholds));
                    folders.Add(folder);
                }

                return folders;
            });
        }

        public Task<ThresholdFolder> GetAsync(int folderId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Looks the folder up among those visible to the user rather than by id alone, so
                // a folder the user cannot see yields null just like one that does not exist.
                var result = Context.GetThresholdFoldersForUser(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId()).Where(w => w.lThresholdFolderId == folderId).FirstOrDefault();
                ThresholdFolder folder = null;

                if (result != null)
                {
                    folder = _mapper.Map<ThresholdFolder>(result);
                    var thresholds = Context.GetThresholdsForFolder(folder.Id);
                    folder.Thresholds.AddRange(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(thresholds));
                }

                return folder;
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForThresholdAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetThresholdFoldersForThreshold(thresholdId);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public Task RemoveFromFolderAsync(int folderId, int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveFromThresholdFolder(folderId, thresholdId);
            });
        }

        public Task<int> SaveAsync(ThresholdFolder folder)
        {
            return AsyncHelper.Async(() =>
            {
                // Name is trimmed before saving, so it must not be null; the int returned by
                // SaveThresholdFolder is passed back unchanged.
                return Context.SaveThresholdFolder(folder.Id, folder.Name.Trim());
            });
        }

        public Task DeleteAsync(int folderId)
        {
            return AsyncHelper.Async(() =>
            {
                // The folder row is deleted first and then its favourites entry under the "THRHF"
                // code; if the first call throws, the second is not reached.
                Context.DeleteThresholdFolder(folderId);
                Context.RemoveFromFavourites("THRHF", folderId);
            });
        }

        public Task AddToFolderAsync(int folderId, int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddToThresholdFolder(folderId, thresholdId);
            });
        }

        public Task<ThresholdFolder> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Trimming here mirrors SaveAsync, which trims names before saving. The trimmed
                // name is then matched by equality against sFolderName. No user filter applies,
                // and null comes back when no folder matches.
                name = name.Trim();
                var entity = Context.ThresholdFolders.FirstOrDefault(f => f.sFolderName == name);
                ThresholdFolder folder = null;

                if (entity != null)
                {
                    folder = _mapper.Map<ThresholdFolder>(entity);
                }
                return folder;
            });
        }
    }
}
