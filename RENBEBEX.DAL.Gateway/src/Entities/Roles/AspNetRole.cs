/*
 * Extends the ASP.NET Core Identity role, keyed by Guid, with a byte permission level and an
 * integer data role id. It also adds three navigation collections, to dashboard roles, widget
 * types and user group roles.
 */
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using Microsoft.AspNetCore.Identity;

namespace RENBEBEX.DAL.Gateway.Entities.Roles;

public class AspNetRole : IdentityRole<Guid> {
    /// <summary>
    /// Starts each collection empty, so code can add to them on a new role without a null check.
    /// </summary>
    public AspNetRole() {
        tblDashboardRoles = [];
        tblWidgetTypes = [];
        tblUserGroupRoles = [];
    }

    public byte yPermissionLevel { get; set; }

    public int lDataRoleId { get; set; }

    public virtual ICollection<tblDashboardRole> tblDashboardRoles { get; set; }

    public virtual ICollection<tblWidgetType> tblWidgetTypes { get; set; }

    public virtual ICollection<tblUserGroupRole> tblUserGroupRoles { get; set; }
}
