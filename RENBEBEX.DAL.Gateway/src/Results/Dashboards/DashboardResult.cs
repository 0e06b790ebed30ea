/*
 * Dashboard listing row: id, name, default flag, owner id and name, optional description, and the
 * last update with the updating user's name. sName must be set in every initializer.
 */
namespace RENBEBEX.DAL.Gateway.Results.Dashboards;

public class DashboardResult {
    public int lDashboardID { get; set; }

    public required string sName { get; set; }

    public bool bDefault { get; set; }

    public Guid OwnerUserID { get; set; }

    public string UserName { get; set; }

    public string? sDescription { get; set; }

    public DateTime dtUpdate { get; set; }

    public string UpdateUserName { get; set; }
}
