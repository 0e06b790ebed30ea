/*
 * Help links, locale tables and database logging for the shared context. The language save and
 * delete commands build named SqlParameters by hand, turning a null argument into DBNull.Value so
 * the procedure still receives every parameter, while AddDatabaseLog passes raw values
 * positionally. BuildInfrastructureModel marks one list-timestamp result keyless when
 * OnModelCreating runs.
 */
using System;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities.HelpLinks;
using RENBEBEX.DAL.Gateway.Entities.Locales;
using RENBEBEX.DAL.Gateway.Results.Infrastructure;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region HelpLinks

        /// <summary>
        /// Declared virtual, unlike the other sets, so a derived type can override it.
        /// </summary>
        public virtual DbSet<tblHelpLink> tblHelpLinks { get; set; }

        #endregion


        #region Infrastructure

        #endregion


        #region Locales

        public DbSet<tblLanguage> tblLanguages { get; set; }
        public DbSet<tblGlobalLanguage> tblGlobalLanguages { get; set; }

        #endregion


        #region Functions
        #endregion
        #region Sprocs

        /// <summary>
        /// Saves a display value for a language and key; any of the three strings may be null and
        /// then arrives as SQL NULL.
        /// </summary>
        public void sp_GlobalLanguage_Save(string languageValue, string keyValue, string displayValue)
        {
            var paramLanguageValue = new Microsoft.Data.SqlClient.SqlParameter
            {
                ParameterName = "LanguageValue",
                Value = (object)languageValue ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };


            var paramKeyValue = new Microsoft.Data.SqlClient.SqlParameter
            {
                ParameterName = "KeyValue",
                Value = (object)keyValue ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramDisplayValue = new Microsoft.Data.SqlClient.SqlParameter
            {
                ParameterName = "DisplayValue",
                Value = (object)displayValue ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            // The @ names match the ParameterName of each parameter built above.
            Database.ExecuteSqlRaw("dbo.sp_GlobalLanguage_Save @LanguageValue, @KeyValue, @DisplayValue", paramLanguageValue, paramKeyValue, paramDisplayValue);
        }


        #endregion


        #region Commands

        /// <summary>
        /// Removes the entry named by a language and key, the same pair that sp_GlobalLanguage_Save
        /// writes.
        /// </summary>
        public void usp_GlobalLanguage_Delete(string languageValue, string keyValue)
        {
            var paramLanguageValue = new Microsoft.Data.SqlClient.SqlParameter
            {
                ParameterName = "LanguageValue",
                Value = (object)languageValue ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };


            var paramKeyValue = new Microsoft.Data.SqlClient.SqlParameter
            {
                ParameterName = "KeyValue",
                Value = (object)keyValue ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            Database.ExecuteSqlRaw("dbo.usp_GlobalLanguage_Delete @LanguageValue, @KeyValue", paramLanguageValue, paramKeyValue);
        }

        /// <summary>
        /// Writes one log row; the nine placeholders are filled by the eight caller values plus a
        /// fixed 0.
        /// </summary>
        public void AddDatabaseLog(string message, int errorNumber, string location, string source, byte severity, string versionNumber, long? parentId, string processName )
        {
            // The literal 0 fills @p7, between parentId and processName, so that position is never
            // set by the caller.
            Database.ExecuteSqlRaw("dbo.sp_AddDBLog @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8",
                message,
                errorNumber,
                location,
                source,
                severity,
                versionNumber,
                parentId,
                0,
                processName);
        }

        #endregion


        #region Result Sets
        #endregion

        private void BuildInfrastructureModel(ModelBuilder modelBuilder)
        {
            // Keyless so list timestamps can be read from procedure output without a key.
            modelBuilder.Entity<ListsLastModifiedResult>().HasNoKey();
        }

    }

}
