/*
 * Extends the ASP.NET Core Identity role, keyed by Guid, with navigation collections. They link a
 * role to permissions, database access entries, dashboards, widget types and user groups, through
 * join entities such as tblRolePermission and tblUserGroupRole.
 */
using RENBEBEX.DAL.Gateway.Entities;
using Microsoft.AspNetCore.Identity;
using System;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Gateway.Entities.Identity
{
    public class AspNetRole : IdentityRole<Guid>
    {
        /// <summary>
        /// Every collection starts as an empty HashSet. A new role can take links straight away,
        /// and reading Count on an unsaved role gives zero rather than throwing.
        /// </summary>
        public AspNetRole()
        {
            tblRolePermissions = new HashSet<tblRolePermission>();
            this.tblRoleDatabaseAccess = new HashSet<tblRoleDatabaseAccess>();
            tblDashboardRoles = new HashSet<tblDashboardRole>();
            tblWidgetTypes = new HashSet<tblWidgetType>();
            tblUserGroupRoles = new HashSet<tblUserGroupRole>();
        }

        /// <summary>
        /// Navigation Property - Role Permissions FK to Permissions table
        /// </summary>
        public virtual ICollection<tblRolePermission> tblRolePermissions { get; set; }
        /// <summary>
        /// Navigation Property - Roles they have access to
        /// </summary>
        public virtual ICollection<tblRoleDatabaseAccess> tblRoleDatabaseAccess
        {
            get;
            set;
        }
        public virtual ICollection<tblDashboardRole> tblDashboardRoles { get; set; }
        public virtual ICollection<tblWidgetType> tblWidgetTypes { get; set; }
        /// <summary>
        /// Navigation property - User groups
        /// </summary>
        public virtual ICollection<tblUserGroupRole> tblUserGroupRoles { get; set; }
    }
}
