/*
 * Lists monitoring schedules from the client database that the settings name when the manager is
 * built. The list procedure is given 0 and the current UI culture name. Each returned row becomes
 * a schedule holding its ID, name and comment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using RENBEBEX.BOL.ClientData.MonitoringSchedules;

namespace RENBEBEX.BOL
{
    public sealed class MonitoringScheduleManager
    {
        readonly MPCurrentDB _mp5Db;

        public MonitoringScheduleManager()
        {
            ISettings settings = new Settings();
            _mp5Db = DalManager.MP5DAL(settings.CurrentDatabaseID);
        }

        public List<MonitoringSchedule> GetMonitoringSchedules(bool bShowDeleted= false)
        {
            if (!bShowDeleted)
            {
                var monitoringSchedules =
                    from x in _mp5Db.usp_MonitoringSchedule_List(0, System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                    select new MonitoringSchedule
                    {
                        ID = x.lMonitoringScheduleID,
                        sName = x.sName,
                        sComment = x.sComment
                    };

                return monitoringSchedules.ToList();
            }
            else
            {
                throw new Exception("GetMonitoringSchedules show deleted not yet implemented");
            }
        }
    }
}
