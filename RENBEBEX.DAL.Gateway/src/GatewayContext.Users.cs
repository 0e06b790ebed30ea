/*
 * User data for the shared context: database access per user, sign-in history, personal settings,
 * impersonation, username changes, listing and audit history, and moving a deleted user's
 * associations to another user. Most calls pass values positionally; impersonation and username
 * changes build named parameters by hand. StartImpersonatingUser returns the id that
 * StopImpersonatingUser later takes. BuildUsersModel configures the AspNetUser entity, its
 * dashboards and favourites, and personal settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;

using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Options;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Results.Objects;
using RENBEBEX.DAL.Gateway.Results.Security;
using RENBEBEX.DAL.Gateway.Results.Users;

using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Users

        /// <summary>
        /// Personal settings are written without an OUTPUT clause; see BuildUsersModel.
        /// </summary>
        public DbSet<tblUserPersonalSetting> tblUserPersonalSettings { get; set; }
        public DbSet<tblImpersonateUser> tblImpersonateUsers { get; set; }

        #endregion

        #region Results

        public DbSet<UserSignInResult> UserSignInResults { get; set; }
        /// <summary>
        /// AspNetUsers reads the same entity type as the Users set inherited from
        /// IdentityDbContext.
        /// </summary>
        public DbSet<AspNetUser> AspNetUsers { get; set; }

        #endregion



        #region Functions

        /// <summary>
        /// Databases the user can use, as key/value pairs.
        /// </summary>
        public IEnumerable<KeyValueResult> GetDatabasesForUser(Guid userId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_User_ListDatabase @p0", new object[] { userId })
                .ToList();
        }

        /// <summary>
        /// Starts impersonating the given user and returns the record id to pass later to
        /// StopImpersonatingUser.
        /// </summary>
        public int StartImpersonatingUser(Guid userImpersonated)
        {
            // Starts as DBNull and is InputOutput, so its value after the call is whatever the
            // procedure wrote.
            var paramsImpersonateId = new SqlParameter
            {
                ParameterName = "ImpersonateId",
                Value = System.DBNull.Value,
                DbType = System.Data.DbType.Int32,
                Direction = ParameterDirection.InputOutput
            };

            var paramsguserImpersonatedId = new SqlParameter
            {
                ParameterName = "userImpersonatedId",
                Value = userImpersonated,
                DbType = System.Data.DbType.Guid,
            };

            Database.ExecuteSqlRaw("dbo.usp_ImpersonateUser_Start @ImpersonateId OUT, @userImpersonatedId", paramsImpersonateId, paramsguserImpersonatedId);

            // Unboxes that id; the procedure has to set one for the cast to succeed.
            return (int)paramsImpersonateId.Value;
        }
        #endregion


        #region Sprocs

        /// <summary>
        /// Ends the impersonation named by the id StartImpersonatingUser returned.
        /// </summary>
        public void StopImpersonatingUser(int impersonateId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ImpersonateUser_Stop @p0", impersonateId);
        }

        /// <summary>
        /// Any of the three names may be null and then arrives as SQL NULL through the DBNull
        /// mapping.
        /// </summary>
        public void usp_User_UpdateUsername(string applicationName, string oldUserName, string newUserName)
        {
            var paramsApplicationName = new SqlParameter
            {
                ParameterName = "ApplicationName",
                Value = (object)applicationName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };


            var paramsOldUserName = new SqlParameter
            {
                ParameterName = "OldUserName",
                Value = (object)oldUserName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramsNewUserName = new SqlParameter
            {
                ParameterName = "NewUserName",
                Value = (object)newUserName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            Database.ExecuteSqlRaw("dbo.usp_User_UpdateUsername @ApplicationName, @OldUserName, @NewUserName", paramsApplicationName, paramsOldUserName, paramsNewUserName);
        }

        /// <summary>
        /// Records a sign-in for the user; GetUserSignIns reads those records back.
        /// </summary>
        public void AddUserSignIn(Guid userId)
        {
            Database.ExecuteSqlRaw("dbo.usp_UserSignIn_Add @p0", userId);
        }

        public IEnumerable<UserSignInResult> GetUserSignIns(Guid userId)
        {
            return UserSignInResults
                .FromSqlRaw("dbo.usp_UserSignIn_ListForUser @p0", new object[] { userId })
                .ToList();
        }

        public void RemoveUserDatabase(Guid userId, int databaseId, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_User_RemoveDatabase @p0, @p1, @p2", new object[] { userId, databaseId, updateParameters.UserId });
        }

        /// <summary>
        /// Databases the user does not yet have, as key/value pairs.
        /// </summary>
        public IEnumerable<KeyValueResult> GetUnselectedDatabasesForUser(Guid userId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_User_ListDatabaseUnselected @p0", new object[] { userId })
                .ToList();
        }

        public void UpdateUserPersonalSettings(Guid userId, DateTime? newsDateCaughtUpTo, int? currentDatabaseId, int? homePageId, int updateOnGroupSave, bool isSSOValid, string site, bool? MDEShowSampleTypeColumn, bool? MDEShowAllVariables, bool? MDEShowSampleReferences, bool? MDEShowTimeColumn, int? defaultDashboardId, string culture, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_UserPersonalSettings_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13",
                new object[] { userId, newsDateCaughtUpTo, currentDatabaseId, homePageId, updateOnGroupSave, isSSOValid, site, MDEShowSampleTypeColumn, MDEShowAllVariables, MDEShowSampleReferences, MDEShowTimeColumn, defaultDashboardId, culture, updateParameters.UserId });
        }


        /// <summary>
        /// Returns ExecuteSqlRaw's affected-row count, not a new id.
        /// </summary>
        public int AddUserDatabase(Guid userId, int databaseId, UpdateParameters updateParameters)
        {
            return Database.ExecuteSqlRaw("dbo.usp_User_AddDatabase @p0, @p1, @p2", new object[] { userId, databaseId, updateParameters.UserId });
        }


        #endregion


        #region Result Sets

        /// <summary>
        /// Both filters are nullable and bound positionally; rows come back as tracked AspNetUser
        /// entities, so the procedure must return every column the entity maps.
        /// </summary>
        public IEnumerable<AspNetUser> GetUsers(bool? deactivated, bool? deleted)
        {
            return AspNetUsers
                .FromSqlRaw("dbo.usp_User_List @p0, @p1", new object[] { deactivated, deleted })
                .ToList();
        }

        /// <summary>
        /// Audit rows come from the shared keyless AuditHistory set declared in GatewayContext.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetUserAuditHistory(Guid userId)
        {
            return AuditHistory
                .FromSqlRaw("dbo.usp_User_ListHistoryAudit @p0", new object[] { userId })
                .ToList();
        }

        public void TransferAndDeleteUserAssociations(Guid userDeleting, Guid userTransferingTo, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_User_TransferAndDeleteAssociations @p0, @p1, @p2", new object[] { userDeleting, userTransferingTo, updateParameters.UserId });
        }
        #endregion

        private void BuildUsersModel(ModelBuilder modelBuilder)
        {
            // Caps FirstName and Surname at 256 characters in the model.
            modelBuilder.Entity<AspNetUser>().Property(e => e.FirstName).HasMaxLength(256);
            modelBuilder.Entity<AspNetUser>().Property(e => e.Surname).HasMaxLength(256);
            modelBuilder.Entity<GetUserIdResult>().HasNoKey();
            modelBuilder.Entity<UserSignInResult>().HasNoKey();

            
            // Id is the key, repeating what the Identity base configures.
            modelBuilder.Entity<AspNetUser>().HasKey(e => e.Id);
            // With the OUTPUT clause turned off, EF writes this table without one, the form SQL
            // Server requires for tables that carry triggers.
            modelBuilder.Entity<AspNetUser>().ToTable(tbl => tbl.UseSqlOutputClause(false));

            #region Relationships

            // A dashboard must have an owner through OwnerUserID; no delete behaviour is named, so
            // this required link takes EF's default of cascading.
            modelBuilder.Entity<AspNetUser>()
                .HasMany(e => e.tblDashboards)
                .WithOne(e => e.AspNetUsers)
                .IsRequired()
                .HasForeignKey(e => e.OwnerUserID);

            // Dashboard user rows point to a user through lUserID and are not deleted with the
            // user.
            modelBuilder.Entity<AspNetUser>()
                .HasMany(e => e.tblDashboardUsers)
                .WithOne(e => e.AspNetUsers)
                .HasForeignKey(e => e.lUserID)
                .OnDelete(DeleteBehavior.NoAction);

            // Home page favourites require a user and are not deleted with the user.
            modelBuilder.Entity<AspNetUser>()
                .HasMany(e => e.tblUserHomepageFavourites)
                .WithOne(e => e.AspNetUsers)
                .HasForeignKey(e => e.UserId)
                .IsRequired()
                .OnDelete(DeleteBehavior.NoAction);

            #endregion

            // Personal settings are saved without an OUTPUT clause, as for AspNetUser.
            modelBuilder.Entity<tblUserPersonalSetting>().ToTable(tbl => tbl.UseSqlOutputClause(false));
            modelBuilder.Entity<tblUserPersonalSetting>(entity =>
            {

                // Each personal settings row may point to a home page through lHomePageID.
                entity.HasOne(d => d.tlkpHomePage)
                    .WithMany(p => p.tblUserPersonalSettings)
                    .HasForeignKey(d => d.lHomePageID);
            });

        }

    }

}
