/*
 * Database-level access for the shared context: it maps the tblDatabase table and one keyless load
 * result, and wraps the database procedures. Unlike most of the context, the commands here build
 * each SqlParameter by hand, turning a null argument into DBNull.Value and naming the DbType, so
 * the SQL text refers to the parameters by name. BuildDatabaseModel, run from OnModelCreating,
 * links a database to its widgets, update flags and shortcut rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Databases;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Databases

        public DbSet<tblDatabase> tblDatabases { get; set; }

        #endregion


        #region Results

        public DbSet<usp_Database_Load_Result> Usp_Database_Load_Results { get; set; }

        #endregion


        #region Sprocs

        /// <summary>
        /// Reads dashboards although it sits with the database code; the flag is sent as a named
        /// Boolean parameter and every row is returned.
        /// </summary>
        public IEnumerable<sproc_Dashboard_ListGlobal_Result> sproc_Dashboard_ListGlobal(bool includeHomeDashboards)
        {
            var paramIncludeHomeDashboards = new SqlParameter
            {
                ParameterName = "bIncludeHomeDashboards",
                Value = includeHomeDashboards,
                DbType = System.Data.DbType.Boolean
            };

            return Sproc_Dashboard_ListGlobal_Results
                .FromSqlRaw("dbo.sproc_Dashboard_ListGlobal @bIncludeHomeDashboards", paramIncludeHomeDashboards)
                .ToList();
        }

        /// <summary>
        /// A null code is sent as DBNull.Value, because a SqlParameter whose Value is plain null is
        /// not sent at all and the procedure would report it as missing.
        /// </summary>
        public void usp_Database_UpdateEncryptWithNewCompanyCode(string newCompanyCode)
        {
            var paramNewCompanyCode = new SqlParameter
            {
                ParameterName = "NewCompanyCode",
                Value = (object)newCompanyCode ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            Database.ExecuteSqlRaw("dbo.usp_Database_UpdateEncryptWithNewCompanyCode @NewCompanyCode", paramNewCompanyCode);
        }

        #endregion



        #region Commands

        /// <summary>
        /// Runs the delete with a single Int32 parameter; nothing is returned.
        /// </summary>
        public void DeleteDatabase(int databaseId)
        {
            var paramlDatabaseId = new SqlParameter
            {
                ParameterName = "plDatabaseId",
                Value = databaseId,
                DbType = System.Data.DbType.Int32
            };

            Database.ExecuteSqlRaw("dbo.usp_Database_Delete @plDatabaseId", paramlDatabaseId);
        }

        /// <summary>
        /// Each absent argument becomes DBNull.Value, so a call with id = null and bDeleted = null
        /// sends SQL NULL for both while non-null strings go through as given.
        /// </summary>
        public void usp_Database_Save(int? id, string description, string serverName, string databaseName, bool? bDeleted, bool? isPlainText, string userName, string password, bool? isWinAuth )
        {
            // Both branches of the conditional box to object, so the parameter holds either the
            // int or DBNull.Value.
            var paramId = new SqlParameter
            {
                ParameterName = "ID",
                Value = id.HasValue ? id.Value : DBNull.Value,
                DbType = System.Data.DbType.Int32
            };

            var paramDescription = new SqlParameter
            {
                ParameterName = "Description",
                Value = (object)description ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramServerName = new SqlParameter
            {
                ParameterName = "ServerName",
                Value = (object)serverName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramDatabaseName = new SqlParameter
            {
                ParameterName = "DatabaseName",
                Value = (object)databaseName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramBDeleted = new SqlParameter
            {
                ParameterName = "bDeleted",
                Value = bDeleted.HasValue ? bDeleted.Value : DBNull.Value,
                DbType = System.Data.DbType.Boolean
            };

            var paramBIsPlainText = new SqlParameter
            {
                ParameterName = "IsPlainText",
                Value = isPlainText.HasValue ? isPlainText.Value : DBNull.Value,
                DbType = System.Data.DbType.Boolean
            };

            var paramUserName = new SqlParameter
            {
                ParameterName = "UserName",
                Value = (object)userName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramPassword = new SqlParameter
            {
                ParameterName = "Password",
                Value = (object)password ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramPIsWinAuth = new SqlParameter
            {
                ParameterName = "IsWinAuth",
                Value = isWinAuth.HasValue ? isWinAuth.Value : DBNull.Value,
                DbType = System.Data.DbType.Boolean
            };


            // The named placeholders are passed positionally in the EXEC, so their order must stay
            // aligned with the procedure's parameter list.
            Database.ExecuteSqlRaw("dbo.usp_Database_Save @ID, @Description, @ServerName, @DatabaseName, @bDeleted, @IsPlainText, @UserName, @Password, @IsWinAuth",
                paramId, paramDescription, paramServerName, paramDatabaseName, paramBDeleted, paramBIsPlainText, paramUserName, paramPassword, paramPIsWinAuth);
        }
        #endregion


        #region Result Sets

        /// <summary>
        /// Returns the databases the user may use as key/value pairs.
        /// </summary>
        public IEnumerable<KeyValueResult> GetAllDatabasesForUser(Guid userId)
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_Database_ListForUser @p0", new object[] { userId })
                .ToList();
        }

        /// <summary>
        /// The procedure's single column holds the id of each user who may use the database.
        /// </summary>
        public IEnumerable<Guid> GetAllUsersWithAccessToDatabase(int databaseId)
        {
            // SqlQueryRaw maps the single column straight to Guid, so no keyless result set is
            // needed.
            return Database.SqlQueryRaw<Guid>("dbo.sproc_GetAllUsersWithAccessToDatabase @p0", databaseId)
                .ToList();
        }

        /// <summary>
        /// Array.Empty marks the call as having no parameters; every row is returned.
        /// </summary>
        public IEnumerable<usp_Database_Load_Result> usp_Database_Load()
        {
            return Usp_Database_Load_Results
                .FromSqlRaw("dbo.usp_Database_Load", Array.Empty<object>())
                .ToList();
        }

        #endregion

        /// <summary>
        /// Called from OnModelCreating; besides the keyless load result, it sets a database's links
        /// to widgets, update flags and widget shortcut rows.
        /// </summary>
        private void BuildDatabaseModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<usp_Database_Load_Result>().HasNoKey();

            #region Relationships

            // The widget link has neither a required flag nor a delete behaviour, so EF
            // conventions on lDatabaseId apply.
            modelBuilder.Entity<tblDatabase>()
               .HasMany(e => e.tblDashboardWidgets)
               .WithOne(e => e.tblDatabase)
               .HasForeignKey(e => e.lDatabaseId);

            // Update flags must reference a database; with no delete behaviour named, this
            // required link takes EF's default of cascading.
            modelBuilder.Entity<tblDatabase>()
                .HasMany(e => e.tblDatabaseUpdateFlags)
                .WithOne(e => e.tblDatabase)
                .IsRequired()
                .HasForeignKey(e => e.lDatabaseID);

            // Shortcut rows need a database, and deleting the database does not cascade to them.
            modelBuilder.Entity<tblDatabase>()
                .HasMany(e => e.tblWidgetShortcutDatas)
                .WithOne(e => e.tblDatabase)
                .IsRequired()
                .HasForeignKey(e => e.lDatabaseId)
                .OnDelete(DeleteBehavior.NoAction);

            #endregion
        }

    }

}
