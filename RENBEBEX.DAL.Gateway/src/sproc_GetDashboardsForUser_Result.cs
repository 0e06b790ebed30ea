/*
 * Mutable record of a dashboard's id, name, default flag, owner, ordering and description, usable
 * wherever an IDashboardInfo is expected.
 */
using System;
using RENBEBEX.DAL.Gateway.Interfaces;

namespace RENBEBEX.DAL.Gateway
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
