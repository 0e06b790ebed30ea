/*
 * Holds a folder id and a folder name; the update time and the updating user id are both nullable,
 * so either may be absent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleFolderResult
    {
        public int lMonitoringScheduleFolderID { get; set; }
        public string sFolderName { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
    }
}
