/*
 * Links one dashboard to one ASP.NET Identity role in table tblDashboard_Role. The key is
 * lSharedItemID, not the dashboard and role pair.
 */
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Dashboards;

[Table("tblDashboard_Role")]
public class tblDashboardRole
{
    [Key]
    public int lSharedItemID { get; set; }

    public int lDashboardID { get; set; }

    public Guid RoleId { get; set; }

    /// <summary>
    /// Despite its plural name, this navigation holds a single role, not a collection.
    /// </summary>
    public virtual AspNetRole AspNetRoles { get; set; } = null!;

    public virtual tblDashboard tblDashboard { get; set; } = null!;
}
