/*
 * User group management for the shared context: saving and deleting groups, adding and unlinking
 * members, and reading groups with their users, databases and roles. Group rows are read straight
 * into the tracked tblUserGroup entity, so each procedure must return every mapped column, while
 * member lists use the keyless ListUsersResult. Acting-user ids come from UpdateParameters.
 * BuildUserGroupsModel gives the link tables composite keys and wires them to groups, roles,
 * databases, users and dashboard groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.Data.SqlClient;
using Microsoft.AspNetCore.Identity;
using RENBEBEX.DAL.Gateway.Entities.Roles;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region UserGroups

        /// <summary>
        /// Group and link tables; the link tables get composite keys in BuildUserGroupsModel.
        /// </summary>
        public DbSet<tblUserGroup> tblUserGroups { get; set; }
        public DbSet<tblUserGroupUser> tblUserGroupUsers { get; set; }
        public DbSet<tblUserGroupDatabase> tblUserGroupDatabases { get; set; }
        public DbSet<tblUserGroupRole> tblUserGroupRoles { get; set; }

        #endregion


        #region Results

        public DbSet<ListUsersResult> ListUsersResults { get; set; }

        #endregion


        #region Functions


        #endregion


        #region Sprocs

        /// <summary>
        /// Saves a group and returns its id through an InputOutput parameter built by hand rather
        /// than with CreateSqlParameter.
        /// </summary>
        public int SaveUserGroup(int userGroupId, Guid guid, string name)
        {
            // InputOutput here together with OUT in the command lets the procedure replace the id
            // that was sent.
            var paramID = new SqlParameter
            {
                ParameterName = "ID",
                Value = userGroupId,
                DbType = System.Data.DbType.Int32,
                Direction = ParameterDirection.InputOutput
            };

            var parambGuid = new SqlParameter
            {
                ParameterName = "guid",
                Value = guid,
                DbType = System.Data.DbType.Guid
            };

            var parambName = new SqlParameter
            {
                ParameterName = "name",
                Value = name,
                DbType = System.Data.DbType.String
            };
            Database.ExecuteSqlRaw("dbo.usp_UserGroup_Save @ID OUT, @guid, @name", paramID, parambGuid, parambName);

            // Unboxes the id the procedure wrote back.
            return (int)paramID.Value;
        }
        /// <summary>
        /// Deletes by group id and records the acting user from updateParameters.
        /// </summary>
        public void DeleteUserGroup(int userGroupId, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_UserGroup_Delete @p0, @p1", new object[] { userGroupId, updateParameters.UserId });
        }

        /// <summary>
        /// Add and unlink both take the group id, the member's id and the acting user's id, in that
        /// order.
        /// </summary>
        public void AddUserGroupUser(int userGroupId, Guid userId, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_UserGroup_AddUser @p0, @p1, @p2", new object[] { userGroupId, userId, updateParameters.UserId });
        }

        public void UnlinkUserFromUserGroup(int userGroupId, Guid userId, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_UserGroup_UnlinkUser @p0, @p1, @p2", new object[] { userGroupId, userId, updateParameters.UserId });
        }

        /// <summary>
        /// Members of a group, read into the keyless ListUsersResult.
        /// </summary>
        public IEnumerable<ListUsersResult> GetUsersInUserGroup(int userGroupId)
        {
            return ListUsersResults
                .FromSqlRaw("dbo.usp_UserGroup_ListUsers @p0", new object[] { userGroupId })
                .ToList();
        }
        #endregion


        #region Results Sets

        /// <summary>
        /// Read into the tblUserGroup entity itself, so the rows are tracked by the context and the
        /// procedure must return every column the entity maps.
        /// </summary>
        public IEnumerable<tblUserGroup> GetUserGroupsForUser(Guid userId)
        {
            return tblUserGroups
                .FromSqlRaw("dbo.usp_UserGroup_ListForUser @p0", new object[] { userId })
                .ToList();
        }

        /// <summary>
        /// The lookups by id, Guid and name each keep the first row or return null when none
        /// matches.
        /// </summary>
        public tblUserGroup GetUserGroup(int groupId)
        {
            return tblUserGroups
                .FromSqlRaw("dbo.usp_UserGroup_Load @p0", new object[] { groupId })
                .ToList()
                .FirstOrDefault();
        }

        public tblUserGroup GetUserGroupByGuid(Guid groupGuid)
        {
            return tblUserGroups
                .FromSqlRaw("dbo.usp_UserGroup_LoadByGuid @p0", new object[] { groupGuid })
                .ToList()
                .FirstOrDefault();
        }


        public tblUserGroup GetUserGroupByName(string name)
        {
            return tblUserGroups
                .FromSqlRaw("dbo.usp_UserGroup_LoadByName @p0", new object[] { name })
                .ToList()
                .FirstOrDefault();
        }

        public IEnumerable<KeyValueResult> GetDatabasesForUserGroup(int userGroupId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_UserGroup_ListDatabase @p0", new object[] { userGroupId })
                .ToList();
        }

        /// <summary>
        /// Roles is the Identity role set inherited from IdentityDbContext, so these rows are
        /// tracked AspNetRole entities.
        /// </summary>
        public IEnumerable<AspNetRole> GetRolesForUserGroup(int userGroupId)
        {
            return Roles
                .FromSqlRaw("dbo.usp_UserGroup_ListRole @p0", new object[] { userGroupId })
                .ToList();
        }

        /// <summary>
        /// Takes no parameters.
        /// </summary>
        public void UpdateUserGroupLastUpdated()
        {
            Database.ExecuteSqlRaw("dbo.usp_UserGroup_SaveLastUpdated");
        }
        #endregion

        /// <summary>
        /// Called from OnModelCreating.
        /// </summary>
        private void BuildUserGroupsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ListUsersResult>().HasNoKey();
            // A role is linked to a group at most once, because the key is the role id and group
            // id together.
            modelBuilder.Entity<tblUserGroupRole>()
                .HasKey(e => new { e.uRoleID, e.lUserGroupID });

            modelBuilder.Entity<tblUserGroupRole>()
                .HasOne(e => e.AspNetRole)
                .WithMany(e => e.tblUserGroupRoles)
                .HasForeignKey(e => e.uRoleID);

            modelBuilder.Entity<tblUserGroupRole>()
                .HasOne(e => e.tblUserGroup)
                .WithMany(e => e.tblUserGroupRoles)
                .HasForeignKey(e => e.lUserGroupID);

            // Database links are keyed by the database and group ids together.
            modelBuilder.Entity<tblUserGroupDatabase>()
                .HasKey(e => new
                {
                    e.lDatabaseId,
                    e.lUserGroupId
                });

            modelBuilder.Entity<tblUserGroupDatabase>()
               .HasOne(e => e.tblDatabase)
               .WithMany(e => e.tblUserGroupDatabases)
               .HasForeignKey(e => e.lDatabaseId);

            modelBuilder.Entity<tblUserGroupDatabase>()
                .HasOne(e => e.tblUserGroup)
                .WithMany(e => e.tblUserGroupDatabases)
                .HasForeignKey(e => e.lUserGroupId);

            // Each dashboard group row must name a user group through lGroupID.
            modelBuilder.Entity<tblUserGroup>()
                .HasMany(e => e.tblDashboardGroups)
                .WithOne(e => e.tblUserGroup)
                .IsRequired()
                .HasForeignKey(e => e.lGroupID);


            // Membership is keyed by group id and user id, so a user appears in a group at most
            // once.
            modelBuilder.Entity<tblUserGroupUser>()
                .HasKey(e => new { e.lUserGroupId, e.uUserId });

            modelBuilder.Entity<tblUserGroupUser>()
                .HasOne(e => e.tblUserGroup)
                .WithMany(e => e.tblUserGroupUsers)
                .HasForeignKey(e => e.lUserGroupId);

            // uUserId holds the Identity user's Guid key.
            modelBuilder.Entity<tblUserGroupUser>()
                .HasOne(e => e.AspNetUser)
                .WithMany(e => e.tblUserGroupUsers)
                .HasForeignKey(e => e.uUserId);
        }
    }

}
