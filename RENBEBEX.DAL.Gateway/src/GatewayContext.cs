/*
 * Root of the partial GatewayContext, an Identity context keyed by Guid that the other area files
 * extend with tables, procedure wrappers and model hooks. It declares the small shared result sets
 * most wrappers read through, runs each area's Build*Model method from OnModelCreating after the
 * Identity configuration, and provides CreateSqlParameter, which the wrappers use to build typed
 * parameters with null turned into DBNull. Contacts are read and saved here as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using System.Data;
using RENBEBEX.DAL.Gateway.Enums;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Roles;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Entities.Security;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.HelpLinks;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using RENBEBEX.DAL.Gateway.Results.Settings;
using RENBEBEX.DAL.Gateway.Results.Infrastructure;
using RENBEBEX.DAL.Gateway.Results.Objects;
using RENBEBEX.DAL.Gateway.Results.Users;
using RENBEBEX.DAL.Gateway.Results.Selections;
using RENBEBEX.DAL.Gateway.Results.Emails;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Options;
using RENBEBEX.DAL.Gateway.Results.Security;
using RENBEBEX.DAL.Gateway.Results.Favourites;
using RENBEBEX.DAL.Gateway.Results.Databases;
using RENBEBEX.DAL.Gateway.Entities.Options;
using RENBEBEX.DAL.Gateway.Entities.Locales;
using RENBEBEX.DAL.Gateway.Entities.ReportTokens;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext : IdentityDbContext<AspNetUser, AspNetRole, Guid>
    {
        #region Lists

        /// <summary>
        /// Contacts come back as key/value pairs; the call has no parameters.
        /// </summary>
        public IEnumerable<KeyValueResult> GetContacts()
        {
            return KeyValues
                .FromSqlRaw("dbo.usp_Contact_List")
                .ToList();
        }

        /// <summary>
        /// Saves a contact and returns the id the procedure writes to the InputOutput parameter;
        /// the updating user is an UpdateUserId enum sent as its int value.
        /// </summary>
        public int SaveContact(int contactId, string name, string address, string town, string county, string country, string postcode, string email, string phone, string mobile, string comment, UpdateUserId updateUserId)
        {
            var paramlContactId = CreateSqlParameter("plContactId", contactId, SqlDbType.Int);
            // InputOutput lets the procedure overwrite the id that goes in.
            paramlContactId.Direction = ParameterDirection.InputOutput;

            Database.ExecuteSqlRaw(@"dbo.usp_Contact_Save @plContactId OUT, @psContact, @psAddress, @psTown, @psCounty, @psCountry, @psPostCode, @psEmail, @psPhone, @psMobile, @psComment, @plUpdateUserID ",
                paramlContactId,
                CreateSqlParameter("psContact", name, SqlDbType.NVarChar),
                CreateSqlParameter("psAddress", address, SqlDbType.NVarChar),
                CreateSqlParameter("psTown", town, SqlDbType.NVarChar),
                CreateSqlParameter("psCounty", county, SqlDbType.NVarChar),
                CreateSqlParameter("psCountry", country, SqlDbType.NVarChar),
                CreateSqlParameter("psPostcode", postcode, SqlDbType.NVarChar),
                CreateSqlParameter("psEmail", email, SqlDbType.NVarChar),
                CreateSqlParameter("psPhone", phone, SqlDbType.NVarChar),
                CreateSqlParameter("psMobile", mobile, SqlDbType.NVarChar),
                CreateSqlParameter("psComment", comment, SqlDbType.NVarChar),
                CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int)
            );

            return ((int?)paramlContactId.Value).GetValueOrDefault();
        }
        #endregion

        #region Results

        /// <summary>
        /// Shared keyless shapes for single ids, Guids, strings, flags, key/value pairs and audit
        /// rows; procedures from any area whose output has one of these shapes read through them.
        /// </summary>
        public DbSet<IdResult> Ids { get; set; }
        public DbSet<IdResult<Guid>> Guids { get; set; }
        public DbSet<IdResult<string>> Strings { get; set; }
        public DbSet<BooleanResult> Bools { get; set; }
        public DbSet<KeyValueResult> KeyValues { get; set; }
        public DbSet<AuditHistoryResult> AuditHistory { get; set; }

        #endregion

        /// <summary>
        /// Options are handed to the Identity base unchanged; provider and connection settings come
        /// only from them.
        /// </summary>
        public GatewayContext(DbContextOptions<GatewayContext> options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Runs first so the Identity tables are configured before the area methods add
            // relationships to AspNetUser and AspNetRole.
            base.OnModelCreating(modelBuilder);

            // Each call adds one area's configuration to the same builder.
            BuildDashboardModel(modelBuilder);
            BuildDatabaseModel(modelBuilder);
            BuildDocumentsModel(modelBuilder);
            BuildEmailsModel(modelBuilder);
            BuildFavouritesModel(modelBuilder);
            BuildInfrastructureModel(modelBuilder);
            BuildOptionsModel(modelBuilder);
            BuildRolesModel(modelBuilder);
            BuildSecurityModel(modelBuilder);
            BuildSelectionModel(modelBuilder);
            BuildUpgradesModel(modelBuilder);
            BuildUserGroupsModel(modelBuilder);
            BuildUsersModel(modelBuilder);
            BuildReportTokensModel(modelBuilder);

            // The shared result shapes are keyless, so any procedure's rows can be read into them
            // without a primary key.
            modelBuilder.Entity<IdResult>().HasNoKey();
            modelBuilder.Entity<IdResult<Guid>>().HasNoKey();
            modelBuilder.Entity<IdResult<string>>().HasNoKey();
            modelBuilder.Entity<BooleanResult>().HasNoKey();
            modelBuilder.Entity<KeyValueResult>().HasNoKey();
            modelBuilder.Entity<AuditHistoryResult>().HasNoKey();
        }

        /// <summary>
        /// Builds a SqlParameter with an explicit SqlDbType, replacing a null value with
        /// DBNull.Value so the parameter is still sent as SQL NULL, and keeping any other value as
        /// given. For example, CreateSqlParameter("plHeight", null, SqlDbType.Int) yields Value =
        /// DBNull.Value, while passing 5 keeps 5.
        /// </summary>
        public static SqlParameter CreateSqlParameter(string parameterName, object value, SqlDbType SqlDbType)
        {
            // A nullable argument with no value arrives here as plain null after boxing, so this
            // check is what turns it into SQL NULL.
            if (value is null)
            {
                value = DBNull.Value;
            }
            else
            {
                var t = value.GetType();
                if (t == typeof(string))
                {
                    value = value is null ? DBNull.Value : value;
                }
                else if (t == typeof(int?))
                {
                    var valueAsInt = (int?)value;
                    value = valueAsInt.HasValue ? valueAsInt.Value : DBNull.Value;
                }
                else if (t == typeof(long?))
                {
                    var valueAsInt = (long?)value;
                    value = valueAsInt.HasValue ? valueAsInt.Value : DBNull.Value;
                }
                else if (t == typeof(bool))
                {
                    var valueAsBool = (bool?)value;
                    value = valueAsBool.HasValue ? valueAsBool.Value : DBNull.Value;
                }
                else if (t == typeof(DateTime?))
                {
                    var valueAsBool = (DateTime?)value;
                    value = valueAsBool.HasValue ? valueAsBool.Value : DBNull.Value;
                }
                else if (t == typeof(Guid?))
                {
                    var valueAsBool = (Guid?)value;
                    value = valueAsBool.HasValue ? valueAsBool.Value : DBNull.Value;
                }
                else if (t == typeof(byte?))
                {
                    var valueAsBool = (byte?)value;
                    value = valueAsBool.HasValue ? valueAsBool.Value : DBNull.Value;
                }
            }

            // SqlDbType is set directly, so the parameter's database type does not depend on the
            // runtime type of value.
            return new SqlParameter()
            {
                ParameterName = parameterName,
                Value = value,
                SqlDbType = SqlDbType,
            };
        }
    }
}
