/*
 * Settable row shape for a dashboards-for-user query. It meets IDashboardInfo through its matching
 * public properties and adds an Ordering value that the interface does not expose.
 */
using RENBEBEX.DAL.Gateway.Interfaces;
using System;

namespace RENBEBEX.DAL.Gateway.Partials
{
    public class sproc_GetDashboardsForUser_Result : IDashboardInfo
    {
        public int lDashboardID { get; set; }
        public string sName { get; set; }
        public bool bDefault { get; set; }
        public Guid OwnerUserID { get; set; }
        public string UserName { get; set; }
        public int Ordering { get; set; }
        public string sDescription { get; set; }

    }
}
