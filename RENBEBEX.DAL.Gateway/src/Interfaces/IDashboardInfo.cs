/*
 * Read-only dashboard summary (id, name, default flag, description, owner id and user name) for
 * result types to implement.
 */
using System;

namespace RENBEBEX.DAL.Gateway.Interfaces
{
    public interface IDashboardInfo
    {
        int lDashboardID { get; }
        string sName { get; }
        bool bDefault { get; }
        Guid OwnerUserID { get; }
        string UserName { get; }
        string sDescription { get; }

    }
}
