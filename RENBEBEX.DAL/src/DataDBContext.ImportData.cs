/*
 * Wraps SQL Server stored procedures for scheduled imports, staged import rows, batch commits,
 * reference-data resolution and import processing on this partial DbContext. Query-only result
 * types are registered as keyless in BuildImportersModel so FromSqlRaw can turn procedure output
 * into objects. Most calls pass values positionally through @p0, @p1 and so on, which EF Core
 * turns into database parameters in argument order. CommitBatch, DeleteAllImportData and the
 * Validate methods build named SqlParameter objects instead, and the first two use them to read
 * OUT values back after the call. Every query is materialized before it returns, so callers get
 * in-memory results rather than open readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Entities.SampleTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using System.Data;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Results;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.DAL.Results.SampleTypes;
using RENBEBEX.DAL.Results.Sites;
using RENBEBEX.DAL.Results.Variables;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Importing;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Enums;

    namespace RENBEBEX.DAL
    {
        public partial class DataDBContext : DbContext
        {
            #region Scheduled Import

            public void ScheduledImportStart(int scheduledImporterId)
            {
                // The procedure runs at once, and the affected-row count that ExecuteSqlRaw
                // returns is discarded.
                Database.ExecuteSqlRaw("dbo.usp_AutoImport_ScheduledImport_Start @p0", scheduledImporterId);
            }

            public ScheduledImporterResult GetScheduledImport(int autoImporterId)
            {
                // A stored procedure call cannot be composed into a larger SQL query. AsEnumerable
                // moves FirstOrDefault to the client, so EF Core does not try to wrap the EXEC in
                // a subquery. The method returns null when the procedure yields no rows.
                return ScheduledImporters.FromSqlRaw("dbo.usp_AutoImport_ScheduledImport_Load @p0", autoImporterId)
                    .AsEnumerable()
                    .FirstOrDefault();
            }

            public IEnumerable<ScheduledImporterParameterResult> GetScheduledImportParameters(int autoImporterId)
            {
                // ToList runs the procedure and buffers every parameter row while the context is
                // still usable.
                return ScheduledImporterParameters.FromSqlRaw("dbo.usp_AutoImport_ScheduledImportParameter_List @p0", autoImporterId).ToList();
            }

            public void SaveScheduledImport(int autoImporterId, DateTime getDataFrom, DateTime nextCheckOn, int frequency, byte frequencyUnit)
            {
                // The placeholders are positional, so the argument sequence must match the
                // procedure's parameter list. For example, frequency binds to @p3 and
                // frequencyUnit to @p4.
                Database.ExecuteSqlRaw("dbo.usp_AutoImport_ScheduledImport_Save @p0, @p1, @p2, @p3, @p4",
                    autoImporterId, getDataFrom, nextCheckOn, frequency, frequencyUnit);
            }

            public void SaveScheduledImportParameter(int autoImporterId, string name, string value, bool encrypted, int? clonedId)
            {
                // Each call saves one name/value pair for the importer, so the caller makes one
                // call per parameter.
                Database.ExecuteSqlRaw("dbo.usp_AutoImport_ScheduledImportParameter_Save @p0, @p1, @p2, @p3, @p4", autoImporterId, name, value, encrypted, clonedId);
            }

            public void DeleteScheduledImport(int autoImporterId)
            {
                Database.ExecuteSqlRaw("dbo.usp_AutoImport_ScheduledImport_Delete @p0", autoImporterId);
            }

            public void ScheduledImportFinish(int scheduledImporterId, bool wasSuccessful)
            {
                // wasSuccessful is sent as a bool, which SQL Server receives as a bit.
                Database.ExecuteSqlRaw("dbo.usp_AutoImport_ScheduledImport_Finish @p0, @p1",
                    scheduledImporterId, wasSuccessful);
            }

            #endregion

            #region Build Model and Config

            /// <summary>
            /// This is called during model building. It declares the shapes that the importer
            /// procedures return and configures the mapped auto-import table.
            /// </summary>
            private void BuildImportersModel(ModelBuilder modelBuilder)
            {
                // Keyless entities can be read through FromSqlRaw but are never tracked or saved.
                // They need no primary key, so they can mirror arbitrary procedure result columns.
                modelBuilder.Entity<ScheduledImporterParameterResult>().HasNoKey();
                modelBuilder.Entity<ScheduledImporterResult>().HasNoKey();

                modelBuilder.Entity<AutoImporter_Result>().HasNoKey();
                modelBuilder.Entity<sp_ListAutoImport_Result>().HasNoKey();
                modelBuilder.Entity<AutoImportListResult>().HasNoKey();
                modelBuilder.Entity<AutoImportResult>().HasNoKey();
                modelBuilder.Entity<AutoImportLogResult>().HasNoKey();
                modelBuilder.Entity<tblAutoImport>(entity =>
                {
                    // IsFixedLength maps these program ID columns as fixed-length character
                    // columns, so stored values come back padded to the column width.
                    entity.Property(e => e.sDataSourceProgID).IsFixedLength();

                    entity.Property(e => e.sDataFormatProgID).IsFixedLength();

                    // Declaring a trigger makes EF Core stop using an OUTPUT clause when saving to
                    // this table, because SQL Server rejects OUTPUT without INTO on tables that
                    // have triggers. The name given is only a marker.
                    entity.ToTable(tb => tb.HasTrigger("trigger"));
                });
            }


            #endregion

            #region Import Data DbSets

            /// <summary>
            /// These sets exist only so FromSqlRaw has a keyed-off entry point for each procedure
            /// result shape. They are not used for inserts or updates here.
            /// </summary>
            public DbSet<ImportDataResult> ImportData { get; set; }
            public DbSet<ImportDataListResult> ImportDataList { get; set; }
            public DbSet<DataStatusResult> DataStatus { get; set; }
            public DbSet<ImportSummaryResult> ImportSummaryResults { get; set; }
            public DbSet<ImportDataCountResult> ImportDataCountResult { get; set; }
            public DbSet<ImportMessageArgumentResult> ImportMessageArgument { get; set; }
            public DbSet<DuplicateImportDatumResult> DuplicateImportData { get; set; }

            #endregion

            #region Import Data

            public ImportDataResult GetImportData(long importDataId, string cultureCode)
            {
                // ToList buffers all rows before FirstOrDefault picks the first one, so no query
                // composition is sent to the server. The result is null if the import row is not
                // found.
                return ImportData.FromSqlRaw("dbo.sp_LoadImportData @p0, @p1", importDataId, cultureCode).ToList().FirstOrDefault();
            }

            /// <summary>
            /// This overload pages a batch by row numbers, with firstRow and lastRow bounding the
            /// slice the procedure returns. cultureCode is passed through for localized output.
            /// </summary>
            public IEnumerable<ImportDataListResult> GetImportData(int batchId, int firstRow, int lastRow, string cultureCode)
            {
                return ImportDataList.FromSqlRaw("dbo.usp_ImportData_ListByBatchAndRow @p0, @p1, @p2, @p3", batchId, firstRow,
                    lastRow, cultureCode).ToList();
            }

            #endregion

            #region Commit Data

            public CommitBatchResult CommitBatch(int batchId, bool originalFileCommit, UpdateUserId userId, bool oldImporter, bool commitDuplicates)
            {
                // Named SqlParameter objects are used here instead of positional values because
                // three of them must be read back after execution.
                var batchIdDb = CreateSqlParameter("plBatchID", batchId, SqlDbType.Int);
                var originalRowDb = CreateSqlParameter("plOriginalRows", 0, SqlDbType.Int);
                // An OUT value is only copied back into Value when Direction is an output kind. It
                // is seeded with 0, so it stays 0 if the procedure never assigns it.
                originalRowDb.Direction = ParameterDirection.InputOutput;
                var remainingRowsDb = CreateSqlParameter("plRemainingRows", 0,  SqlDbType.Int);
                remainingRowsDb.Direction = ParameterDirection.InputOutput;
                var originalFileCommitDb = CreateSqlParameter("pbOriginalFileCommit", originalFileCommit, SqlDbType.Bit);
                var userIdDb = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.Int);
                var oldImporterDb = CreateSqlParameter("pbOldImporter", oldImporter, SqlDbType.Int);
                var commitDuplicatesDb = CreateSqlParameter("pbCommitDuplicates", commitDuplicates, SqlDbType.Bit);
                var discardedRowsDb = CreateSqlParameter("plDiscardedRows", 0, SqlDbType.Int);
                discardedRowsDb.Direction = ParameterDirection.InputOutput;

                // Both the OUT keyword in the SQL text and the InputOutput direction are needed.
                // Without either one, the counts would not flow back into the parameter objects.
                Database.ExecuteSqlRaw(
                    "dbo.usp_Batch_CommitAll @plBatchID, @plOriginalRows OUT, @plRemainingRows OUT,@pbOriginalFileCommit, @plUpdateUserID, @pbOldImporter, @pbCommitDuplicates,@plDiscardedRows OUT",
                    batchIdDb, originalRowDb, remainingRowsDb, originalFileCommitDb, userIdDb, oldImporterDb,
                    commitDuplicatesDb, discardedRowsDb);

                // The counts are read only after ExecuteSqlRaw returns. For example, OUT values of
                // 120, 5 and 3 produce OriginalRowCount 120, RemainingRowCount 5 and
                // DiscardedRowCount 3. A NULL output would arrive as DBNull, and the int cast
                // would throw.
                return new CommitBatchResult
                {
                    OriginalRowCount = (int)originalRowDb.Value,
                    RemainingRowCount = (int)remainingRowsDb.Value,
                    DiscardedRowCount = (int)discardedRowsDb.Value
                };
            }

            #endregion

            #region Audit

            public IEnumerable<AuditHistoryResult> GetAuditHistoryImportData(long importDataId, string cultureCode)
            {
                // This returns every audit history row the procedure lists for one import data
                // row, localized by cultureCode.
                return AuditHistory.FromSqlRaw("dbo.usp_ImportData_ListHistoryAudit @p0, @p1", importDataId, cultureCode)
                    .ToList();
            }

            #endregion

            #region auto-importer reference data resolution

            /// <summary>
            /// Checks how a variable name would resolve for an optional auto-importer and unit.
            /// Like the other Validate methods in this region, it only reads candidate results and
            /// changes no data.
            /// </summary>
            public IEnumerable<ResolveVariableResult> ValidateVariableResolution(string name, int? autoImportId
                , int? unitId, bool ignoreGlobalMatch)
            {
                var p_name = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
                var p_autoImportID = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
                var p_unitID = CreateSqlParameter("plUnitID", unitId, SqlDbType.Int);
                // ignoreGlobalMatch is forwarded as a bit. Any effect it has on matching is
                // decided inside the procedure.
                var p_ignoreGlobalMatch = CreateSqlParameter("pbIgnoreGlobalMatch", ignoreGlobalMatch, SqlDbType.Bit);

                return ValidateVariable.FromSqlRaw("dbo.usp_Resolve_Variable @psName, @plAutoImportID, @plUnitID, @pbIgnoreGlobalMatch"
                    , p_name, p_autoImportID, p_unitID, p_ignoreGlobalMatch).ToList();
            }

            /// <summary>
            /// Site resolution takes only the name, an optional importer and the global-match flag,
            /// with no parent ID.
            /// </summary>
            public IEnumerable<ValidateSiteResolutionResult> ValidateSiteResolution(string name, int? autoImportId,
                bool ignoreGlobalMatch)
            {
                var p_name = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
                var p_autoImportID = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
                var p_ignoreGlobalMatch = CreateSqlParameter("pbIgnoreGlobalMatch", ignoreGlobalMatch, SqlDbType.Bit);

                return ValidateSite.FromSqlRaw("dbo.usp_Resolve_Site @psName, @plAutoImportID, @pbIgnoreGlobalMatch"
                    , p_name, p_autoImportID, p_ignoreGlobalMatch).ToList();
            }

            /// <summary>
            /// siteId is passed so that a sample point name can be resolved in the context of a
            /// site. It may be null, as may autoImportId.
            /// </summary>
            public IEnumerable<ValidateSamplePointResolutionResult> ValidateSamplePointResolution(string name, int? autoImportId
                , int? siteId, bool ignoreGlobalMatch)
            {
                var p_name = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
                var p_autoImportID = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
                var p_siteID = CreateSqlParameter("plSiteID", siteId, SqlDbType.Int);
                var p_ignoreGlobalMatch = CreateSqlParameter("pbIgnoreGlobalMatch", ignoreGlobalMatch, SqlDbType.Bit);

                return ValidateSamplePoint.FromSqlRaw("dbo.usp_Resolve_SamplePoint @psName, @plAutoImportID, @plSiteID, @pbIgnoreGlobalMatch"
                        , p_name, p_autoImportID, p_siteID, p_ignoreGlobalMatch).ToList();
            }

            /// <summary>
            /// Sample type resolution uses the same three-argument shape as site resolution.
            /// </summary>
            public IEnumerable<ValidateSampleTypeResolutionResult> ValidateSampleTypeResolution(string name, int? autoImportId,
                bool ignoreGlobalMatch)
            {
                var p_name = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
                var p_autoImportID = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
                var p_ignoreGlobalMatch = CreateSqlParameter("pbIgnoreGlobalMatch", ignoreGlobalMatch, SqlDbType.Bit);

                return ValidateSampleType.FromSqlRaw("dbo.usp_Resolve_SampleType @psName, @plAutoImportID, @pbIgnoreGlobalMatch"
                    , p_name, p_autoImportID, p_ignoreGlobalMatch).ToList();
            }

            /// <summary>
            /// Data sources resolve through a procedure named for sources, with the same name,
            /// importer and flag inputs.
            /// </summary>
            public IEnumerable<ValidateDataSourceResolutionResult> ValidateDataSourceResolution(string name, int? autoImportId
                , bool ignoreGlobalMatch)
            {
                var p_name = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
                var p_autoImportID = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
                var p_ignoreGlobalMatch = CreateSqlParameter("pbIgnoreGlobalMatch", ignoreGlobalMatch, SqlDbType.Bit);

                return ValidateDataSource.FromSqlRaw("dbo.usp_Resolve_Source @psName, @plAutoImportID, @pbIgnoreGlobalMatch"
                    , p_name, p_autoImportID, p_ignoreGlobalMatch).ToList();
            }

            #endregion

            #region Import Process

            /// <summary>
            /// All three IDs are nullable, so the caller can look up message arguments at batch,
            /// import row or data level by supplying whichever ones apply.
            /// </summary>
            public IEnumerable<ImportMessageArgumentResult> GetImportMessageArguments(int? batchId, long? importDataId, long? dataId, string culture)
            {
                return ImportMessageArgument.FromSqlRaw("dbo.usp_ImportMessageArgument_ListObjectNames @p0, @p1, @p2, @p3", batchId,
                    importDataId, dataId, culture).ToList();
            }

            /// <summary>
            /// The date range goes straight to the report procedure, which decides whether the
            /// bounds are inclusive.
            /// </summary>
            public IEnumerable<ImportSummaryResult> GetImportSummary(DateTime fromDate, DateTime toDate)
            {
                return ImportSummaryResults.FromSqlRaw("dbo.usp_Report_ImportSummary @p0, @p1", fromDate, toDate).ToList();
            }

            public int GetImportDataCount(int batchId)
            {
                // The count comes from a one-row result set, not an OUT parameter.
                var result = ImportDataCountResult.FromSqlRaw("dbo.usp_ImportProcess_CountByBatch @p0", batchId).ToList().FirstOrDefault();
                // When the procedure returns no row, result is null and the method returns 0. A
                // row with lCount 42 returns 42.
                return result?.lCount ?? 0;
            }

            public void RecheckImportData(UpdateUserId updateUserId, int batchId)
            {
                // The batch ID is bound to @p0 and the user to @p1, which is the reverse of this
                // method's parameter order.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcessor_RecheckBatch @p0, @p1", batchId, (int)updateUserId);
            }

            public void DeleteImportData(long importDataId, UpdateUserId userId)
            {
                Database.ExecuteSqlRaw("dbo.sp_DeleteImportData @p0, @p1", importDataId, (int)userId);
            }

            /// <summary>
            /// Returns how many staged rows the procedure reports as deleted for the batch, read
            /// from the OUT parameter after the call.
            /// </summary>
            public int DeleteAllImportData(int batchId)
            {
                var batchIdDb = CreateSqlParameter("plBatchID", batchId, SqlDbType.Int);
                var rowsDeletedDb = CreateSqlParameter("plRowsDeleted", 0, SqlDbType.Int);
                rowsDeletedDb.Direction = ParameterDirection.InputOutput;

                Database.ExecuteSqlRaw("dbo.usp_ImportData_DeleteBatch @plBatchID, @plRowsDeleted OUT",
                    batchIdDb, rowsDeletedDb);

                // The cast assumes the procedure sets an integer. It stays at its seeded 0 if the
                // procedure leaves it untouched.
                return (int)rowsDeletedDb.Value;
            }

            /// <summary>
            /// Each Resolve method applies a user's choice for an unresolved name across a batch.
            /// The user ID goes last in positional order here, unlike its place in the C#
            /// signature.
            /// </summary>
            public void ResolveDataSource(UpdateUserId updateUserId, string name, int batchId, int? dataSourceId, string sampleReference
                , int samplePointId, string labReference)
            {
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSource @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                    name, batchId, dataSourceId, sampleReference, samplePointId, labReference, (int)updateUserId);

            }

            public void ResolveVariable(UpdateUserId updateUserId, string name, int batchId, int? variableId, string sampleReference
                , int samplePointId, string labReference)
            {
                // The arguments follow the same sequence as ResolveDataSource, with variableId in
                // the @p2 slot.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveVariable @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                    name, batchId, variableId, sampleReference, samplePointId, labReference, (int)updateUserId);
            }

            public void ResolveSamplePoint(UpdateUserId updateUserId, string name, int batchId, int? samplePointId, string siteName
                , string sampleReference, string labReference)
            {
                // Sample points are narrowed by siteName rather than by a sample point ID. The
                // nullable samplePointId is the chosen target.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSamplePoint @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                    name, batchId, samplePointId, siteName, sampleReference, labReference, (int)updateUserId);
            }

            public void ResolveSampleType(UpdateUserId updateUserId, string name, int batchId, int? sampleTypeId, string sampleReference
                , int samplePointId, string labReference)
            {
                // Here the user ID is sent as @p5 and labReference as @p6. With positional
                // binding, this sequence, not the method's parameter order, decides which
                // procedure parameter receives each value.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSampleType @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                    name, batchId, sampleTypeId, sampleReference, samplePointId, (int) updateUserId, labReference);
            }

            public void ResolveSite(UpdateUserId updateUserId, string name, int batchId, int? siteId, string sampleReference, string labReference)
            {
                // Site resolution takes no sample point and binds six positional arguments, with
                // the user ID last.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSite @p0, @p1, @p2, @p3, @p4, @p5",
                    name, batchId, siteId, sampleReference, labReference, (int)updateUserId);
            }

            public void ResolveSampleReference(UpdateUserId updateUserId, string originalReference, int batchId, string newReference)
            {
                // This replaces originalReference with newReference for the given batch, binding
                // the user ID as @p3.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveSampleReference @p0, @p1, @p2, @p3",
                    originalReference, batchId, newReference, (int)updateUserId);
            }

            public void ResolveLabReference(UpdateUserId updateUserId, string originalReference, int batchId, string newReference)
            {
                // Lab references are replaced the same way as sample references, through their own
                // procedure.
                Database.ExecuteSqlRaw("dbo.usp_ImportProcess_ResolveLabReference @p0, @p1, @p2, @p3",
                    originalReference, batchId, newReference, (int)updateUserId);
            }

            public IEnumerable<DuplicateImportDatumResult> GetImportDataDuplicates(long importDataId, string culture)
            {
                // This lists rows the procedure treats as duplicates of one import data row,
                // localized by culture.
                return DuplicateImportData.FromSqlRaw("dbo.usp_ImportData_ListDuplicates @p0, @p1", importDataId, culture).ToList();
            }

            #endregion
        }
    }
