/*
 * Plain record of a dashboard: name, description, update time, deleted and default flags, owning
 * user GUID, and an optional source database and dashboard pair.
 */
using System;

namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class Dashboard
    {
        public int lDashboardID { get; set; }

        public string sName { get; set; }

        public string sDescription { get; set; }

        public DateTime dtUpdate { get; set; }

        public bool bDeleted { get; set; }

        public bool bDefault { get; set; }

        public Guid OwnerUserID { get; set; }

        public int? lSourceDatabaseID { get; set; }

        public int? lSourceDashboardID { get; set; }
    }
}
