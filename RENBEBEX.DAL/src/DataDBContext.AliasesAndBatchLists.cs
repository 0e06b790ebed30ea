/*
 * Wraps SQL Server stored procedures behind a partial DbContext for alias headers, multi-column
 * alias mappings, single aliases, batch listings and import-folder logs. Reads run a procedure
 * through FromSqlRaw on a result set and call ToList at once, because EF Core cannot compose
 * further operators such as FirstOrDefault over an EXEC statement. Single-row loaders then take
 * the first loaded row, or null when none comes back. Writes go through Database.ExecuteSqlRaw,
 * and the two save methods mark the id parameter InputOutput so the key the procedure sets can be
 * read back after the call. BuildAliasesModel holds the model setup the alias result types rely
 * on.
 */
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Entities.Aliases;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Results.Aliases;
using RENBEBEX.DAL.Results.Batches;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Exporting;
using RENBEBEX.DAL.Results.Importing;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Calculations;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Data;

namespace RENBEBEX.DAL
{

    public partial class DataDBContext : DbContext
    {
        #region Alias Methods

        /// <summary>
        /// Returns the header rows from dbo.usp_Header_List, already loaded into a list, so the
        /// database is queried once, before the caller enumerates.
        /// </summary>
        public IEnumerable<AliasHeaderResult> GetAliasHeaders()
        {
            return AliasHeaderResult.FromSqlRaw("dbo.usp_Header_List").ToList();
        }

        public IEnumerable<MultiColumnAliasResult> GetMultiColumnAliases()
        {
            return MultiColumnAliasResults.FromSqlRaw("dbo.usp_AliasMapping_List").ToList();
        }

        public MultiColumnAliasResult GetMultiColumnAlias(int aliasId)
        {
            // EF binds aliasId to the @p0 placeholder; an id that matches no mapping yields null
            // rather than an exception.
            return MultiColumnAliasResults.FromSqlRaw<MultiColumnAliasResult>("dbo.usp_AliasMapping_Load @p0", aliasId).ToList().FirstOrDefault();
        }

        public MultiColumnAliasResult GetMultiColumnAliasByNameAndAutoImport(string name, int? autoImportId)
        {
            // A null autoImportId is sent as a database NULL for @p1. If several rows come back,
            // only the first in the procedure's output order is kept.
            return MultiColumnAliasResults.FromSqlRaw<MultiColumnAliasResult>("dbo.usp_AliasMapping_LoadByNameAndAutoImport @p0, @p1", name, autoImportId).ToList().FirstOrDefault();
        }

        public int SaveMultiColumnAlias(int id, string name, int? samplePointId, int? variableId, int? dataSourceId, int? sampleTypeId, int? dataQualifierId, int? autoImportId, UpdateUserId updateUserId)
        {
            SqlParameter @plAliasMappingIDParam = CreateSqlParameter("@plAliasMappingID", id, SqlDbType.Int);
            // InputOutput sends the caller's id in and lets the procedure write the key back into
            // Value, which the return statement reads after execution.
            @plAliasMappingIDParam.Direction = ParameterDirection.InputOutput;
            SqlParameter @plUpdateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            // The alias is trimmed before saving, so " Temp " and "Temp" store the same text; a
            // null name throws here, before any database call.
            SqlParameter @psAlias = CreateSqlParameter("@psAlias", name.Trim(), SqlDbType.NVarChar);
            SqlParameter @psSamplePointIdParam = CreateSqlParameter("@plSamplePointId", samplePointId == -1 ? null : samplePointId, SqlDbType.Int);
            SqlParameter @resolveSamplePoint = CreateSqlParameter("@pbResolveSamplePoint", samplePointId == -1, SqlDbType.Bit);
            SqlParameter @psVariableIdParam = CreateSqlParameter("@plVariableId", variableId == -1 ? null : variableId, SqlDbType.Int);
            SqlParameter @resolveVariable = CreateSqlParameter("@pbResolveVariable", variableId == -1, SqlDbType.Bit);
            SqlParameter @psDataSourceIdParam = CreateSqlParameter("@plSourceId", dataSourceId == -1 ? null : dataSourceId, SqlDbType.Int);
            SqlParameter @resolveSource = CreateSqlParameter("@pbResolveSource", dataSourceId == -1, SqlDbType.Bit);
            SqlParameter @psSampleTypeIdParam = CreateSqlParameter("@plSampleTypeId", sampleTypeId == -1 ? null : sampleTypeId, SqlDbType.Int);
            SqlParameter @resolveSampleType = CreateSqlParameter("@pbResolveSampleType", sampleTypeId == -1, SqlDbType.Bit);
            SqlParameter @psDataQualifierIdParam = CreateSqlParameter("@plDataQualifierId", dataQualifierId == -1 ? null : dataQualifierId, SqlDbType.Int);
            SqlParameter @resolveDataQualifier = CreateSqlParameter("@pbResolveDataQualifier", dataQualifierId == -1, SqlDbType.Bit);
            SqlParameter @psAutoImportIdParam = CreateSqlParameter("@plAutoImportId", autoImportId, SqlDbType.Int);
            // The SqlParameter objects are matched to the names in this text by name. The order of
            // the names in the text is the positional order the procedure receives, so a new
            // procedure argument must go at the matching position in the string.
            Database.ExecuteSqlRaw("dbo.usp_AliasMapping_Save @plAliasMappingID OUT, @plUpdateUserID, @psAlias, @plSamplePointID, @pbResolveSamplePoint, @plVariableID, @pbResolveVariable, @plSourceID, @pbResolveSource, @plSampleTypeID, @pbResolveSampleType, @plDataQualifierID, @pbResolveDataQualifier, @plAutoImportID",
                @plAliasMappingIDParam, @plUpdateUserIdParam, @psAlias, @psSamplePointIdParam, @resolveSamplePoint, @psVariableIdParam, @resolveVariable, @psDataSourceIdParam, @resolveSource, @psSampleTypeIdParam, @resolveSampleType, @psDataQualifierIdParam, @resolveDataQualifier, @psAutoImportIdParam);
            // Read only after ExecuteSqlRaw returns; if the procedure leaves the output as DBNull,
            // this cast throws InvalidCastException.
            return (int)@plAliasMappingIDParam.Value;
        }

        public void RemoveMultiColumnAlias(int aliasId, UpdateUserId updateUserId)
        {
            // Sends the acting user as the enum's integer value. RestoreMultiColumnAlias, below,
            // calls a separate restore procedure with the same two arguments.
            Database.ExecuteSqlRaw("dbo.usp_AliasMapping_Delete @p0, @p1", aliasId, (int)updateUserId);
        }

        public void RestoreMultiColumnAlias(int aliasId, UpdateUserId updateUserId)
        {
            Database.ExecuteSqlRaw("dbo.usp_AliasMapping_Restore @p0, @p1", aliasId, (int)updateUserId);
        }

        public IEnumerable<AliasColumnResult> GetAliasColumns()
        {
            return AliasColumnResults.FromSqlRaw("dbo.usp_AliasMappingColumn_List").ToList();
        }

        public ResolvedHeaderResult ResolveHeader(string name)
        {
            SqlParameter @psNameParam = CreateSqlParameter("@psName", name, SqlDbType.NVarChar);
            // Uses a named parameter instead of a positional one; returns the first row, or null
            // when the procedure returns no rows.
            return ResolveHeaderResults.FromSqlRaw<ResolvedHeaderResult>("dbo.usp_Resolve_Header @psName", @psNameParam).ToList().FirstOrDefault();
        }

        public void SaveMultiColumnAliasColumn(string columnName)
        {
            // Adds one column name per call. Replacing the whole column list means calling
            // RemoveAllMultiColumnAliasColumns and then one call per name. Each is a separate
            // command unless the caller has begun a transaction on Database.
            Database.ExecuteSqlRaw("dbo.usp_AliasMappingColumn_Add @p0", columnName);
        }

        public void RemoveAllMultiColumnAliasColumns()
        {
            Database.ExecuteSqlRaw("dbo.usp_AliasMappingColumn_RemoveAll");
        }

        public IEnumerable<string> usp_grid_headers(int? plSelectionID, string sCulture)
        {
            // SqlClient accepts names without the leading @, so "plSelectionID" binds to
            // @plSelectionID in the command text; a null selection id goes out as NULL.
            SqlParameter @plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            SqlParameter @psCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            // Only ColumnName is kept from each row. The projection runs lazily over the already
            // loaded list, so the database is hit once, during ToList.
            return GridHeaderResults
                .FromSqlRaw("dbo.usp_grid_headers @plSelectionID, @sCulture",
                    @plSelectionIDParam, @psCultureParam)
                .ToList()
                .Select(x => x.ColumnName);
        }

        /// <summary>
        /// Save Alias.
        /// </summary>
        /// <param name="aliasId">AliasID</param>
        /// <param name="aliasName">Alias Name</param>
        /// <param name="objectTypeId">Alias Type Id, EnumAliasObjectType is the master source for these values.</param>
        /// <param name="objectId">Related Object Id based on alias type.</param>
        /// <param name="autoImportId">AutoImport that this alias belongs to.</param>
        /// <param name="updateUserId">ID of user that is performing the action.</param>
        /// <returns>The Alias PK, if alias already exists, then we will update it.</returns>
        public int SaveAlias(int aliasId, string aliasName, int objectTypeId, int objectId, int? autoImportId, UpdateUserId updateUserId,
            int? filterSamplePointId, int? filterVariableId, int? filterSourceId, int? filterSampleTypeId, int? filterDataQualifierId, string? filterTestMethod, string? filterUDF1, string? filterUDF2, string? filterUDF3, string? filterUDF4, string? filterUDF5)
        {
            // Follows the same InputOutput pattern as SaveMultiColumnAlias but has no -1 sentinel.
            // Every filter value, null included, is passed through as given, and only the alias
            // name is trimmed.
            SqlParameter @plAliasIDParam = CreateSqlParameter("plAliasID", aliasId, SqlDbType.Int);
            @plAliasIDParam.Direction = ParameterDirection.InputOutput;
            SqlParameter @plObjectTypeIdParam = CreateSqlParameter("plObjectTypeId", objectTypeId, SqlDbType.Int);
            SqlParameter @plObjectIdParam = CreateSqlParameter("plObjectId", objectId, SqlDbType.Int);
            SqlParameter @psAliasParam = CreateSqlParameter("psAlias", aliasName.Trim(), SqlDbType.NVarChar);
            SqlParameter @plAutoImportIDParam = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
            SqlParameter @plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", updateUserId, SqlDbType.Int);
            SqlParameter @pFilterSamplePointIdParam = CreateSqlParameter("pFilterSamplePointId", filterSamplePointId, SqlDbType.Int);
            SqlParameter @pFilterVariableIdParam = CreateSqlParameter("pFilterVariableId", filterVariableId, SqlDbType.Int);
            SqlParameter @pFilterSourceIdParam = CreateSqlParameter("pFilterSourceId", filterSourceId, SqlDbType.Int);
            SqlParameter @pFilterSampleTypeIdParam = CreateSqlParameter("pFilterSampleTypeId", filterSampleTypeId, SqlDbType.Int);
            SqlParameter @pFilterDataQualifierIdParam = CreateSqlParameter("pFilterDataQualifierId", filterDataQualifierId, SqlDbType.Int);
            SqlParameter @pFilterTestMethodParam = CreateSqlParameter("pFilterTestMethod", filterTestMethod, SqlDbType.NVarChar);
            SqlParameter @pFilterUDF1Param = CreateSqlParameter("pFilterUDF1", filterUDF1, SqlDbType.NVarChar);
            SqlParameter @pFilterUDF2Param = CreateSqlParameter("pFilterUDF2", filterUDF2, SqlDbType.NVarChar);
            SqlParameter @pFilterUDF3Param = CreateSqlParameter("pFilterUDF3", filterUDF3, SqlDbType.NVarChar);
            SqlParameter @pFilterUDF4Param = CreateSqlParameter("pFilterUDF4", filterUDF4, SqlDbType.NVarChar);
            SqlParameter @pFilterUDF5Param = CreateSqlParameter("pFilterUDF5", filterUDF5, SqlDbType.NVarChar);

            // The order of names in this text, not the order of the argument list below, decides
            // which procedure argument each value fills.
            Database.ExecuteSqlRaw(
                "dbo.usp_Alias_Save " +
                "@plAliasID OUT, " +
                "@psAlias, " +
                "@plObjectTypeID, " +
                "@plObjectID, " +
                "@plAutoImportID, " +
                "@plUpdateUserID, " +
                "@pFilterSamplePointId, " +
                "@pFilterVariableId, " +
                "@pFilterSourceId, " +
                "@pFilterSampleTypeId," +
                "@pFilterDataQualifierId, " +
                "@pFilterTestMethod, " +
                "@pFilterUDF1, " +
                "@pFilterUDF2, " +
                "@pFilterUDF3, " +
                "@pFilterUDF4," +
                "@pFilterUDF5",
                @plAliasIDParam, @psAliasParam, @plObjectTypeIdParam, @plObjectIdParam, @plAutoImportIDParam, @plUpdateUserIDParam,
                @pFilterSamplePointIdParam, @pFilterVariableIdParam, @pFilterSourceIdParam, @pFilterSampleTypeIdParam, @pFilterDataQualifierIdParam,
                    @pFilterTestMethodParam, @pFilterUDF1Param, @pFilterUDF2Param, @pFilterUDF3Param, @pFilterUDF4Param, @pFilterUDF5Param);
            // Throws InvalidCastException if the output comes back as DBNull instead of a key.
            return (int)@plAliasIDParam.Value;
        }

        public void RemoveAlias(int Id, UpdateUserId updateUserId)
        {
            SqlParameter @plAliasIDParam = CreateSqlParameter("plAliasID", Id, SqlDbType.Int);
            SqlParameter @plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            // Unlike RemoveMultiColumnAlias, this uses named parameters; both send the user as its
            // integer value.
            Database.ExecuteSqlRaw(
                "dbo.usp_Alias_Delete " +
                "@plAliasID, " +
                "@plUpdateUserID",
                @plAliasIDParam, @plUpdateUserIDParam);
        }

        /// <summary>
        /// Model configuration for the alias result types and the tblAlias table; it takes effect
        /// only when invoked while the model is being built.
        /// </summary>
        private void BuildAliasesModel(ModelBuilder modelBuilder)
        {
            // Has no key
            modelBuilder.Entity<GridHeaderResult>().HasNoKey();
            // Keyless types can be read by FromSqlRaw but are never change-tracked, so rows from
            // these procedures cannot be updated through SaveChanges.
            modelBuilder.Entity<AliasResult>().HasNoKey();
            modelBuilder.Entity<AliasConflictResult>().HasNoKey();
            modelBuilder.Entity<AliasHeaderResult>().HasNoKey();
            modelBuilder.Entity<MultiColumnAliasResult>().HasNoKey();
            modelBuilder.Entity<AliasColumnResult>().HasNoKey();
            modelBuilder.Entity<ResolvedHeaderResult>().HasNoKey();

            // Each tblAlias points to at most one tblAutoImport through lAutoImportID, and
            // tblAutoImport.tblAlias lists that import's aliases.
            modelBuilder.Entity<tblAlias>()
                .HasOne(e => e.tblAutoImport)
                .WithMany(e => e.tblAlias)
                .HasForeignKey(e => e.lAutoImportID);
            // Declaring a trigger stops EF Core from using an OUTPUT clause when saving tblAlias
            // rows, since SQL Server rejects OUTPUT without INTO on tables that have triggers.
            modelBuilder.Entity<tblAlias>().ToTable(tb => tb.HasTrigger("trigger"));
        }

        #endregion

        #region Batch Methods

        /// <summary>
        /// Sets typed to procedure results. The methods below read ListBatch, BatchAggregated,
        /// BatchByImporter, BatchResult and BatchCalculationResults through FromSqlRaw.
        /// </summary>
        public DbSet<CommitBatchResult> Batch { get; set; }
        public DbSet<sp_ListBatch_Result> ListBatch { get; set; }

        public DbSet<sp_ListBatchAggregated_Result> BatchAggregated { get; set; }

        public DbSet<BatchByImporterResult> BatchByImporter { get; set; }

        public DbSet<BatchResult> BatchResult { get; set; }

        public DbSet<BatchCalculationResult> BatchCalculationResults { get; set; }



        public DataStatusResult CheckDataStatus(int batchId)
        {
            // Loads the status row for one batch, or null when the procedure returns no rows.
            return DataStatus.FromSqlRaw("dbo.usp_Batch_CheckDataStatus @p0", batchId).ToList().FirstOrDefault();
        }

        public IEnumerable<sp_ListBatch_Result> sp_ListBatch(DateTime fromDate, DateTime toDate, string sCulture)
        {
            SqlParameter @pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter @pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            SqlParameter @sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            // The first procedure argument is always a literal NULL, so only the date range and
            // culture vary. SqlDbType.DateTime starts at 1753, so passing DateTime.MinValue fails
            // on conversion.
            return ListBatch.FromSqlRaw("dbo.sp_ListBatch NULL, @pdtFromDate, @pdtToDate, @sCulture",
                                                @pdtFromDateParam, @pdtToDateParam, @sCultureParam)
                                  .ToList();
        }
        
        public IEnumerable<sp_ListBatchAggregated_Result> sp_ListBatchAggregated(DateTime fromDate, DateTime toDate, string sCulture)
        {
            SqlParameter @pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter @pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            SqlParameter @sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            // Takes the same date and culture inputs as sp_ListBatch, but with no leading NULL
            // argument.
            return BatchAggregated.FromSqlRaw("dbo.sp_ListBatchAggregated @pdtFromDate, @pdtToDate, @sCulture",
                                                @pdtFromDateParam, @pdtToDateParam, @sCultureParam)
                                  .ToList();
        }
        
        public IEnumerable<BatchByImporterResult> GetBatchesByImporterPaged(int importerId, DateTime forDate, string sCulture, int page, int size, string sort)
        {
            SqlParameter @plImporterIdParam = CreateSqlParameter("plImporterId", importerId, SqlDbType.Int);
            SqlParameter @pdtFromDateParam = CreateSqlParameter("pdtDate", forDate, SqlDbType.DateTime);
            SqlParameter @sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            // page is sent unchanged as the start-row value, and sort goes through as raw text. No
            // page-to-row conversion happens here, so the procedure reads whatever number the
            // caller passes.
            SqlParameter @plStartRowParam = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
            SqlParameter @plMaxRowsParam = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
            SqlParameter @psSortExpressionParam = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);

            // The date goes out under the name @pdtDate, even though its local variable is named
            // for a from-date.
            return BatchByImporter.FromSqlRaw("dbo.sp_ListBatchPaged @plImporterId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression",
                                                @plImporterIdParam, @pdtFromDateParam, @sCultureParam, @plStartRowParam, @plMaxRowsParam, @psSortExpressionParam)
                                  .ToList();
        }

        public IEnumerable<BatchByImporterResult> GetBatchesBySelectionAndImporterPaged(int selectionId, int importerId, DateTime forDate, string sCulture, int page, int size, string sort)
        {
            // Puts a selection id in front of the same six inputs as GetBatchesByImporterPaged and
            // calls a different procedure; the rows have the same BatchByImporterResult shape.
            SqlParameter @plSelectionIdParam = CreateSqlParameter("plSelectionId", selectionId, SqlDbType.Int);
            SqlParameter @plImporterIdParam = CreateSqlParameter("plImporterId", importerId, SqlDbType.Int);
            SqlParameter @pdtFromDateParam = CreateSqlParameter("pdtDate", forDate, SqlDbType.DateTime);
            SqlParameter @sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter @plStartRowParam = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
            SqlParameter @plMaxRowsParam = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
            SqlParameter @psSortExpressionParam = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);

            return BatchByImporter.FromSqlRaw("dbo.usp_Batch_ListSelectedPaged @plSelectionId, @plImporterId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression",
                                                @plSelectionIdParam, @plImporterIdParam, @pdtFromDateParam, @sCultureParam, @plStartRowParam, @plMaxRowsParam, @psSortExpressionParam)
                                  .ToList();
        }
        
        public BatchResult GetBatch(int batchId)
            {
            // Returns the first loaded row, or null when the procedure returns nothing for
            // batchId.
            return BatchResult.FromSqlRaw("dbo.sp_LoadBatch @p0", batchId).ToList().FirstOrDefault();
            }

        public IEnumerable<BatchCalculationResult> GetCalculationsForBatch(int batchId)
        {
            // If the procedure returns no rows, the result is an empty list, not null.
            return BatchCalculationResults.FromSqlRaw("dbo.usp_Batch_CalculationDetails @p0", batchId).ToList();
        }
        
        #endregion

        #region Importer Methods

        /// <summary>
        /// Result sets for batch and importer procedures; of these, this file reads only
        /// BatchLogImportFolders. ListBatchAggregated has the same row type as BatchAggregated
        /// above.
        /// </summary>
        public DbSet<RecordsMovedToNewBatchResult> RecordsMovedToNewBatchResult { get; set; }
        public DbSet<sproc_LoadBatchLog_ImportFolders_Result> BatchLogImportFolders { get; set; }

        public DbSet<BatchLogResult> BatchLog { get; set; }
        public DbSet<OutstandingBatchResult> OutstandingBatch { get; set; }
        
        public DbSet<usp_Batch_ListDailySummary_Result> BatchListDailySummary { get; set; }
        public DbSet<usp_Batch_ListDailySummaryPaged_Result> BatchListDailySummaryPaged { get; set; }
        public DbSet<usp_Batch_ListDailySummaryAggregated_Result> BatchListDailySummaryAggregated { get; set; }
        public DbSet<RENBEBEX.DAL.Entities.Batches.tblBatch> tblBatches { get; set; }

        public DbSet<usp_Batch_ListDailySummarySelected_Result> BatchListDailySummarySelected { get; set; }
        public DbSet<sp_ListBatchAggregated_Result> ListBatchAggregated { get; set; }
        public DbSet<usp_Batch_ListSelected_Result> BatchListSelected { get; set; }



        public IEnumerable<sproc_LoadBatchLog_ImportFolders_Result> sproc_LoadBatchLog_ImportFolders(bool? pbIncludeDeleted)
        {
            // A null pbIncludeDeleted goes out as NULL, and the procedure decides how to treat it.
            SqlParameter @pbIncludeDeletedParam = CreateSqlParameter("pbIncludeDeleted", pbIncludeDeleted, SqlDbType.Bit);
            // The data type filter is always sent as NULL; callers cannot set it through this
            // method.
            SqlParameter @plDataTypeIDParam = CreateSqlParameter("plDataTypeID", null, SqlDbType.Int);

            return BatchLogImportFolders.FromSqlRaw("dbo.sproc_LoadBatchLog_ImportFolders @pbIncludeDeleted, @plDataTypeID",
                                                @pbIncludeDeletedParam, @plDataTypeIDParam)
                                  .ToList();
        }

        #endregion
    }
}
