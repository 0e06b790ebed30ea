/*
 * Serves monitoring-schedule folders for a user, either as id-name pairs or as folder objects
 * holding their schedule items. Each read is wrapped in AsyncHelper.Async and sends the same four
 * user values (user id, role name for the context's database, group ids and desktop user id) to a
 * context query. Rows are converted to domain types through the injected mapper. GetActiveAsync
 * and GetAsync first load folders and then make one extra context call per folder to load its
 * schedules. Add, remove, save and delete pass their arguments straight to context calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

/// <summary>
/// Derives from BaseRepository, which provides Context and CurrentCultureName. The context arrives
/// lazily through the constructor.
/// </summary>
public class MonitorScheduleFolderRepository : BaseRepository, IMonitoringScheduleFolderRepository
{
    private readonly IMapper _mapper;
        
    public MonitorScheduleFolderRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }
    
    /// <summary>
    /// Builds the list in a fixed order: the user's schedules go first in a folder created with
    /// default values, then one folder for each folder row. For example, 3 schedules and 2 folder
    /// rows give 3 folders, with the first holding those 3. With no schedules, no default folder is
    /// added.
    /// </summary>
    public Task<IEnumerable<MonitoringScheduleFolder>> GetActiveAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async<IEnumerable<MonitoringScheduleFolder>>(() =>
        {
            var folders = new List<MonitoringScheduleFolder>();

            // Only this query receives the culture name. The folder queries below take just the
            // four user values.
            var monitoringSchedules = Context.GetMonitoringSchedulesForUser(CurrentCultureName,
                userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());

            //Add monitoring schedules without folders first
            if (monitoringSchedules.Any())
            {
                // Nothing here sets an id or name on this folder. Its MonitoringSchedules
                // collection must already exist after construction, because AddRange is called on
                // it directly.
                var noFolder = new MonitoringScheduleFolder();
                noFolder.MonitoringSchedules.AddRange(
                    _mapper.Map<IEnumerable<MonitoringScheduleFolderItem>>(monitoringSchedules));
                folders.Add(noFolder);
            }
            
            //Add the folders
            var schedulesWithFolders = Context.GetMonitoringScheduleFoldersForUser(userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            // Makes one GetMonitoringSchedulesForFolder call per mapped folder, so the number of
            // queries grows with the number of folders. Folders with no schedules are still added,
            // with an empty list.
            foreach (var folder in _mapper.Map<IEnumerable<MonitoringScheduleFolder>>(schedulesWithFolders))
            {
                var monitoringSchedulesForFolder = Context.GetMonitoringSchedulesForFolder(folder.Id);
                folder.MonitoringSchedules.AddRange(
                    _mapper.Map<IEnumerable<MonitoringScheduleFolderItem>>(monitoringSchedulesForFolder));
                folders.Add(folder);
            }

            return folders;
        });
    }

    /// <summary>
    /// The four pair-returning methods differ only in which context query they call. Each maps the
    /// rows to (int, string) pairs through the mapper.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            var folders = Context.GetMonitoringScheduleFoldersForUser(userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folders);
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            var folders = Context.GetHistoricMonitoringScheduleFolders(userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folders);
        });
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            var folders = Context.GetAdHocMonitoringScheduleFolders(userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folders);
        });
    }


    public Task<IEnumerable<KeyValuePair<int, string>>> GetPendingAsync(UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            var folders = Context.GetPendingMonitoringScheduleFolders(userPrincipalities.GetUserId(),
                userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                userPrincipalities.GetDesktopUserId());
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folders);
        });
    }

    /// <summary>
    /// Looks for the id only among the folders this user's values return. A folder the user cannot
    /// see therefore yields null, just like an id that does not exist. A found folder is returned
    /// with its schedules loaded.
    /// </summary>
    public Task<MonitoringScheduleFolder> GetAsync(int folderId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            //Get the folder
            var folder = Context.GetMonitoringScheduleFoldersForUser(userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId())
                .Where(w => w.lMonitoringScheduleFolderID == folderId)
                .FirstOrDefault();

            // Stays null when no row matches, so the task's result is null even though the return
            // type is not marked nullable.
            MonitoringScheduleFolder? folderBol = null;
            if (folder is not null)
            {
                folderBol = _mapper.Map<MonitoringScheduleFolder>(folder);

                //Add the monitoring schedules
                var monitoringSchedules = Context.GetMonitoringSchedulesForFolder(folderBol.Id);
                folderBol.MonitoringSchedules.AddRange(
                    _mapper.Map<IEnumerable<MonitoringScheduleFolderItem>>(monitoringSchedules));
            }

            return folderBol;
        });
    }

    /// <summary>
    /// Takes no user values, so the result is not filtered by the caller's visibility.
    /// </summary>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetForMonitoringScheduleAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var folders = Context.GetFoldersForMonitoringSchedule(monitoringScheduleId);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(folders);
        });

    }

    public Task RemoveFromFolderAsync(int folderId, int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveFromMonitoringScheduleFolder(folderId, monitoringScheduleId);
        });
    }

    /// <summary>
    /// Trims the argument before comparing, so "  Alpha " matches a folder stored as "Alpha".
    /// Unlike GetAsync, this searches all folders with no user filter and leaves
    /// MonitoringSchedules unfilled. The argument must not be null.
    /// </summary>
    public Task<MonitoringScheduleFolder> GetByNameAsync(string folderName)
    {
        return AsyncHelper.Async(() =>
        {
            folderName = folderName.Trim();
            var folder = Context.GetMonitoringScheduleFolders().Where(w => w.sFolderName == folderName)
                .FirstOrDefault();

            MonitoringScheduleFolder? folderBol = null;
            if (folder is not null)
            {
                folderBol = _mapper.Map<MonitoringScheduleFolder>(folder);
            }

            return folderBol;
        });
    }

    /// <summary>
    /// Sends the id, the trimmed name and the update desktop user id, and returns the context
    /// call's integer result. Name must not be null.
    /// </summary>
    public Task<int> SaveAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            return Context.SaveMonitoringScheduleFolder(folder.Id, folder.Name.Trim(),
                userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task AddToFolderAsync(int folderId, int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddToMonitoringScheduleFolder(folderId, monitoringScheduleId);
        });
    }

    /// <summary>
    /// Runs two separate context calls in order: the folder delete, then RemoveFromFavourites with
    /// "MSCFL" and the same folder id.
    /// </summary>
    public Task DeleteAsync(int folderId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.DeleteMonitoringScheduleFolder(folderId);
            Context.RemoveFromFavourites("MSCFL", folderId);
        });
    }
}
