/*
 * Holds a monitoring schedule id and name, with inactive, hierarchy and ad hoc markers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.MonitoringSchedules
{
    #nullable disable
    public class MonitoringScheduleForFolderResult
    {
        public int lMonitoringScheduleID { get; set; }
        public string sName { get; set; }
        public bool bInactive { get; set; }
        /// <summary>
        /// This is an int despite its b prefix, so callers compare it against a number rather than
        /// test it as a bool.
        /// </summary>
        public int bInAHierarchy { get; set; }
        public bool bAdHoc { get; set; }
    }
}
