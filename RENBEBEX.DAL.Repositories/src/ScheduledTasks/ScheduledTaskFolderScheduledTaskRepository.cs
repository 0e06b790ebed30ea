/*
 * Adds, removes and lists links between scheduled task folders and scheduled tasks by wrapping
 * data context calls in tasks. GetForAsync reuses the per-folder task query and keeps only the
 * task ids.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.ScheduledTasks
{
    public class ScheduledTaskFolderScheduledTaskRepository : BaseRepository, IScheduledTaskFolderScheduledTaskRepository
    {
        public ScheduledTaskFolderScheduledTaskRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        public Task<IEnumerable<int>> GetForAsync(int folderId)
        {
            return AsyncHelper.Async(() =>
            {
                // The Select projection is deferred, so the ids are produced when the caller
                // enumerates the result, after the task has completed.
                return Context.GetScheduledTasksForFolder(folderId).Select(x => x.lScheduledTaskID);
            });
        }

        public Task RemoveAsync(int folderId, int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveFromScheduledTaskFolder(folderId, scheduledTaskId);
            });
        }

        public Task AddAsync(int folderId, int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddToScheduledTaskFolder(folderId, scheduledTaskId);
            });
        }
    }
}
