/*
 * Lists scheduled tasks from the database chosen by the current settings, mapping each row's id,
 * name and comment into a ScheduledTask. The connection is resolved once in the constructor and
 * reused by every call.
 */
using RENBEBEX.BOL.ClientData.ScheduledTasks;
using RENBEBEX.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;

namespace RENBEBEX.BOL {
    public sealed class ScheduledTaskManager
    {
        RENBEBEX.DAL.MPCurrentDB mp5Db;

        public ScheduledTaskManager()
        {
            Interfaces.ISettings Settings = new Settings();
            this.mp5Db = DalManager.MP5DAL(Settings.CurrentDatabaseID);
        }
        
        public List<ScheduledTask> GetScheduledTasks(bool bShowDeleted = false)
        {
            if (!bShowDeleted)
            {
                // The current UI culture name is passed along with 0.
                var v = mp5Db.usp_ScheduledTask_List(0, Thread.CurrentThread.CurrentUICulture.Name).Select(x => new ScheduledTask() { ID = x.lScheduledTaskID, sName = x.sTaskName, sComment = x.sComment });
                return v.ToList();
            }
            else
            {
                // Passing true always throws, so callers must use the default false.
                throw new Exception("GetScheduledTasks show deleted not yet implemented");
            }
        }
    }

}
