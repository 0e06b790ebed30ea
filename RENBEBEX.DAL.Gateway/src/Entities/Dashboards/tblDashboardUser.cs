/*
 * Links one dashboard to one ASP.NET Identity user in table tblDashboard_User. The key is
 * lSharedItemID rather than the dashboard and user pair.
 */
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Users;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace RENBEBEX.DAL.Gateway.Entities.Dashboards;

[Table("tblDashboard_User")]
public class tblDashboardUser
{
    [Key]
    public int lSharedItemID { get; set; }

    public int lDashboardID { get; set; }

    /// <summary>
    /// A Guid, although its l prefix matches the int keys elsewhere.
    /// </summary>
    public Guid lUserID { get; set; }

    public virtual AspNetUser AspNetUsers { get; set; } = null!;

    public virtual tblDashboard tblDashboard { get; set; } = null!;
}
