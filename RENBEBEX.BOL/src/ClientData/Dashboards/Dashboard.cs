/*
 * Declares two plain settable records: a widget setting holding an update frequency, and a
 * dashboard with an ID, name, description, update time, deleted and default flags, and an owner
 * GUID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.BOL.ClientData.Dashboards
{
    public class DashboardWidgetCommonSettings
    {
        public int UpdateFrequency { get; set; }
    }

    public class Dashboard
    {
        public int lDashboardID { get; set; }
        public string sName { get; set; }
        public string sDescription { get; set; }
        public DateTime dtUpdate { get; set; }
        public bool bDeleted { get; set; }
        public bool bDefault { get; set; }
        public Guid OwnerUserID { get; set; }
    }
}
