/*
 * Options, report paths, report settings and site customisation for the shared context. Reads go
 * through result sets and are materialized with ToList; the report path and report setting saves
 * return the id from the first result row, while parameter adds and customisation saves only
 * execute. BuildOptionsModel marks the result shapes keyless and links each option to its valid
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using RENBEBEX.DAL.Gateway.Entities.Options;
using RENBEBEX.DAL.Gateway.Results.Options;
using RENBEBEX.DAL.Gateway.Results.Settings;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Options

        public DbSet<tblOption> tblOptions { get; set; }
        public DbSet<tblOptionsValidSetting> tblOptionsValidSettings { get; set; }
        public DbSet<SiteCustomisationSetting> SiteCustomisationSettings { get; set; }
        public DbSet<tblReportPath> tblReportPaths { get; set; }

        #endregion


        #region Results

        public DbSet<UpdateReportPathResult> UpdateReportPathResults { get; set; }
        public DbSet<sproc_GetReportPathPrinoNex_Result> Sproc_GetReportPathPrinoNex_Results { get; set; }
        public DbSet<ReportSettingAddResult> ReportSettingsAddResults { get; set; }

        #endregion


        #region Functions

        /// <summary>
        /// Takes no parameters and returns every row the procedure yields.
        /// </summary>
        public IEnumerable<sproc_GetReportPathPrinoNex_Result> sproc_GetReportPathPrinoNex()
        {
            return Sproc_GetReportPathPrinoNex_Results
                .FromSqlRaw("dbo.sproc_GetReportPathPrinoNex")
                .ToList();

        }

        /// <summary>
        /// Adds a report setting from five positional values and returns lReportSettingId from the
        /// first row of the result.
        /// </summary>
        public int ReportSettingAdd(string token, int databaseId, string reportFile, int exportType, int cultureLCID)
        {
            var results = ReportSettingsAddResults
                .FromSqlRaw("dbo.usp_ReportSetting_Add @p0, @p1, @p2, @p3, @p4", new object[] { token, databaseId, reportFile, exportType, cultureLCID })
                .ToList();

            return results.FirstOrDefault().lReportSettingId;
        }

        /// <summary>
        /// Returns ExecuteSqlRaw's affected-row count, not an id, so the number depends on how many
        /// rows the procedure reports touching.
        /// </summary>
        public int ReportSettingParameterAdd(int reportSettingId, string name, string value)
        {
            return Database.ExecuteSqlRaw("dbo.usp_ReportSetting_Parameter_Add @p0, @p1, @p2", reportSettingId, name, value);
        }

        /// <summary>
        /// A null reportPathId or null string is sent as DBNull so every named parameter is
        /// present; the saved path's id is read from the first row.
        /// </summary>
        public int usp_UpdateReportPath(int? reportPathId, string sReportPathName, string sWhichFolderToUse)
        {
            // The conditional boxes to object, giving either the int or DBNull.Value.
            var paramReportPathId = new SqlParameter
            {
                ParameterName = "reportPathId",
                Value = reportPathId.HasValue ? reportPathId.Value : DBNull.Value,
                DbType = System.Data.DbType.Int32
            };

            var paramSReportPathName = new SqlParameter
            {
                ParameterName = "sReportPathName",
                Value = (object)sReportPathName ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            var paramSWhichFolderToUse = new SqlParameter
            {
                ParameterName = "sWhichFolderToUse",
                Value = (object)sWhichFolderToUse ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            // Reads through a keyless result shape because the procedure answers with a row rather
            // than an output parameter.
            var items = UpdateReportPathResults
                .FromSqlRaw("dbo.usp_UpdateReportPath @reportPathId, @sReportPathName, @sWhichFolderToUse", paramReportPathId, paramSReportPathName, paramSWhichFolderToUse)
                .ToList();

            var item = items.FirstOrDefault();
            
            // No row gives 0 rather than an exception.
            if (item != null)
                return item.lReportPathId;
            else 
                return 0;
        }

        /// <summary>
        /// Reads every customisation row; no parameters.
        /// </summary>
        public IEnumerable<SiteCustomisationSetting> GetSiteCustomisationSettings()
        {
            return SiteCustomisationSettings
                .FromSqlRaw("dbo.usp_SiteCustomisation_List")
                .ToList();
        }

        #endregion


        #region Sprocs
        #endregion
        #region Commands

        public void SaveSiteCustomisationSettings(int id, string mimeType, byte[] content)
        {
            Database.ExecuteSqlRaw("dbo.usp_SiteCustomisation_Save @p0, @p1, @p2", id, mimeType, content);
        }

        public void DeleteSiteCustomisationSettings(int id)
        {
            Database.ExecuteSqlRaw("dbo.usp_SiteCustomisation_Delete @p0", id);
        }

        public void OptionSave(string defaultValue, string localValue)
        {
            Database.ExecuteSqlRaw("dbo.usp_Option_Save @p0, @p1", defaultValue, localValue);
        }


        #endregion


        #region Result Sets
        #endregion

        /// <summary>
        /// Called from OnModelCreating.
        /// </summary>
        private void BuildOptionsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<sproc_GetReportPathPrinoNex_Result>().HasNoKey();
            modelBuilder.Entity<UpdateReportPathResult>().HasNoKey();
            modelBuilder.Entity<ReportSettingAddResult>().HasNoKey();

            // Each option points to one valid setting through lOptionsID, and one setting may
            // serve many options.
            modelBuilder.Entity<tblOption>()
            .HasOne(e => e.tblOptionsValidSetting)
            .WithMany(e => e.tblOptions)
            .HasForeignKey(e => e.lOptionsID);

        }

    }

}
