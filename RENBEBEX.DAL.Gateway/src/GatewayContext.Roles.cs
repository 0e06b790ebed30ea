/*
 * Role-level access for the shared context: procedures add, list and remove the databases a role
 * may use, and link or unlink a role for a user, where the acting user's id comes from
 * UpdateParameters. BuildRolesModel connects the Identity role entity to dashboard roles and
 * widget types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Results.Objects;
using RENBEBEX.DAL.Gateway.Entities;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Roles


        #endregion


        #region Results
        #endregion


        #region Functions
        #endregion


        #region Sprocs

        public void AddRoleDatabase(Guid roleId, int databaseId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Role_AddDatabase @p0, @p1", new object[] { roleId, databaseId });
        }

        /// <summary>
        /// Selected and unselected databases for a role come from two procedures, both as key/value
        /// pairs.
        /// </summary>
        public IEnumerable<KeyValueResult> GetDatabasesForRole(Guid roleId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_Role_ListDatabase @p0", new object[] { roleId })
                .ToList();
        }

        public IEnumerable<KeyValueResult> GetUnselectedDatabasesForRole(Guid roleId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_Role_ListDatabaseUnselected @p0", new object[] { roleId })
                .ToList();
        }
        public void RemoveRoleDatabase(Guid roleId, int databaseId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Role_RemoveDatabase @p0, @p1", new object[] { roleId, databaseId });
        }
        #endregion


        #region Commands

        public void LinkRoleToUser(Guid userId, string roleName, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_User_LinkRole @p0, @p1, @p2", new object[] { userId, roleName, updateParameters.UserId});
        }

        /// <summary>
        /// No role is passed, so the procedure decides from the user id alone what to unlink.
        /// </summary>
        public void UnlinkRoleFromUser(Guid userId, UpdateParameters updateParameters )
        {
            Database.ExecuteSqlRaw("dbo.usp_User_UnlinkRole @p0, @p1", new object[] { userId, updateParameters.UserId });
        }

        #endregion


        #region Result Sets
        #endregion

        private void BuildRolesModel(ModelBuilder modelBuilder)
        {
            // Each dashboard role row needs a role, and deleting a role does not cascade to them.
            modelBuilder.Entity<AspNetRole>()
                .HasMany(e => e.tblDashboardRoles)
                .WithOne(e => e.AspNetRoles)
                .HasForeignKey(e => e.RoleId)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);

            // Widget types link to a role through uMinimumRoleId; no required flag or delete
            // behaviour is set, so EF conventions apply.
            modelBuilder.Entity<AspNetRole>()
            .HasMany(e => e.tblWidgetTypes)
            .WithOne(e => e.AspNetRole)
            .HasForeignKey(e => e.uMinimumRoleId);
        }

    }

}
