/*
 * Creates, renames, deletes and lists scheduled task folders by wrapping calls on the shared data
 * context in tasks through AsyncHelper.Async. AutoMapper turns the context's results into domain
 * folders, folder items or id/name pairs. The listing methods pass the caller's user id, role name
 * for the context's database, group ids and desktop user id, so the folders returned depend on who
 * asks. Names are trimmed before saving and before a name lookup.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ScheduledTasks
{
    public class ScheduledTaskFolderRepository : BaseRepository, IScheduledTaskFolderRepository
    {
        private readonly IMapper _mapper;

        public ScheduledTaskFolderRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// The returned int is whatever SaveScheduledTaskFolder returns for the folder's current
        /// Id. Trimming writes back into the caller's object.
        /// </summary>
        public Task<int> AddAsync(ScheduledTaskFolder folder)
        {
            return AsyncHelper.Async(() =>
            {
                // A null Name throws here, before anything is saved.
                folder.Name = folder.Name.Trim();

                return Context.SaveScheduledTaskFolder(folder.Id, folder.Name);
            });
        }

        /// <summary>
        /// The favourites cleanup runs after the folder delete, so if the delete throws, the
        /// favourites entries for this id stay in place.
        /// </summary>
        public Task DeleteAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteScheduledTaskFolder(id);

                // Remove folder from favourites
                Context.RemoveFromFavourites("STKFL", id);

            });
        }

        /// <summary>
        /// The result is built in two parts. First comes an optional default-constructed folder
        /// holding the tasks from GetScheduledTasks. After it come the user's folders, each filled
        /// by its own GetScheduledTasksForFolder query. For example, 3 loose tasks and 2 folders
        /// give 3 entries, with the loose group first.
        /// </summary>
        public Task<IEnumerable<ScheduledTaskFolder>> GetAllActiveAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async<IEnumerable<ScheduledTaskFolder>>(() =>
            {
                var folders = new List<ScheduledTaskFolder>();

                // "Not in folder" Group
                var notInFolderResults = Context.GetScheduledTasks(CurrentCultureName, userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                // The loose group is only added when the query returns rows, so an empty result
                // adds no empty folder.
                if (notInFolderResults.Any())
                {
                    // This folder keeps the default Id and Name that ScheduledTaskFolder is
                    // constructed with.
                    var notInFolder = new ScheduledTaskFolder();
                    notInFolder.ScheduledTasks.AddRange(_mapper.Map<IEnumerable<ScheduledTaskFolderItem>>(notInFolderResults));
                    folders.Add(notInFolder);
                }

                var scheduledTaskFolders = Context.GetScheduledTaskFolders(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                foreach (var taskFolder in _mapper.Map<IEnumerable<ScheduledTaskFolder>>(scheduledTaskFolders))
                {
                    // One extra query runs per folder. The items are fetched by folder id alone,
                    // without the user's principalities.
                    var scheduledTaskItemResults = Context.GetScheduledTasksForFolder(taskFolder.Id);
                    taskFolder.ScheduledTasks.AddRange(_mapper.Map<IEnumerable<ScheduledTaskFolderItem>>(scheduledTaskItemResults));
                    folders.Add(taskFolder);
                }

                return folders;
            });
        }

        /// <summary>
        /// This uses the same folder query as GetAllActiveAsync but fetches no tasks and returns
        /// only id/name pairs.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetScheduledTaskFolders(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        /// <summary>
        /// The name is trimmed and then matched exactly against sFolder. The method returns null
        /// when no row matches, and a null name throws.
        /// </summary>
        public Task<ScheduledTaskFolder> GetByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                name = name.Trim();

                var result = Context.TblScheduledTaskFolder.FirstOrDefault(f => f.sFolder == name);

                ScheduledTaskFolder folder = null;

                if (result is not null)
                {
                    folder = _mapper.Map<ScheduledTaskFolder>(result);
                }

                return folder;
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForScheduledTaskAsync(int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetFoldersForScheduledTask(scheduledTaskId);

                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        /// <summary>
        /// Unlike AddAsync, this discards the save call's result and returns the Id the caller
        /// passed in.
        /// </summary>
        public Task<int> UpdateAsync(ScheduledTaskFolder folder)
        {
            return AsyncHelper.Async(() =>
            {
                folder.Name = folder.Name.Trim();

                Context.SaveScheduledTaskFolder(folder.Id, folder.Name);

                return folder.Id;
            });
        }
    }
}
