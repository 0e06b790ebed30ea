/*
 * Links one dashboard to one user group in table tblDashboard_UserGroup. The key is lSharedItemID,
 * not the dashboard and group pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Entities.Dashboards;

[Table("tblDashboard_UserGroup")]
public class tblDashboardGroup
{
    [Key]
    public int lSharedItemID { get; set; }

    public int lDashboardID { get; set; }

    public int lGroupID { get; set; }


    /// <summary>
    /// The null! initializers only silence nullable warnings; these references have a value only
    /// once Entity Framework fills them.
    /// </summary>
    public virtual tblDashboard tblDashboard { get; set; } = null!;

    public virtual tblUserGroup tblUserGroup { get; set; } = null!;
}
