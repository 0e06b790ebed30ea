/*
 * Runs the batch-related stored procedures. Read methods turn each argument into a typed
 * SqlParameter with CreateSqlParameter, run the procedure through FromSqlRaw on a result set, and
 * load all rows at once with ToList. Write methods use Database.ExecuteSqlRaw and, where the
 * procedure hands back a value, read it from an InputOutput parameter once the call has returned.
 * BuildBatchesModel marks the procedure result types as keyless and maps the tblBatch relationship
 * and trigger, so EF can map rows from those procedures.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Batches;
using RENBEBEX.DAL.Results.Importing;
using RENBEBEX.DAL.Results.Objects;
using System.Data;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{

    /// <summary>
    /// Each nullable filter goes to CreateSqlParameter as it stands. How a null filter narrows or
    /// widens the result is decided inside sproc_LoadBatchLog, not here. ToList runs the procedure
    /// immediately, so enumerating the returned list never queries the database again.
    /// </summary>
    public IEnumerable<BatchLogResult> GetBatchLogs(
        DateTime? pdtDateFrom,
        DateTime? pdtDateTo,
        int? plAutoImportID,
        int? plImportStatusGroupID)
    {

        var pdtDateFromParam = CreateSqlParameter("pdtDateFrom", pdtDateFrom, SqlDbType.DateTime);
        var pdtDateToParam = CreateSqlParameter("pdtDateTo", pdtDateTo, SqlDbType.DateTime);
        var plAutoImportIDParam = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);
        var plImportStatusGroupIDParam = CreateSqlParameter("plImportStatusGroupID", plImportStatusGroupID, SqlDbType.Int);

        // SqlParameter objects bind to the @ tokens by the name given to CreateSqlParameter, so
        // renaming one without the other breaks the call.
        return BatchLog.FromSqlRaw(
                "dbo.sproc_LoadBatchLog @pdtDateFrom, @pdtDateTo, @plAutoImportID, @plImportStatusGroupID",
                pdtDateFromParam,
                pdtDateToParam,
                plAutoImportIDParam,
                plImportStatusGroupIDParam
            ).ToList();
    }

    /// <summary>
    /// There are no arguments, so which batches count as outstanding is decided entirely by the
    /// procedure.
    /// </summary>
    public IEnumerable<OutstandingBatchResult> GetOutstandingBatches()
    {
        return OutstandingBatch.FromSqlRaw(
                "dbo.sp_ListBatchOutstandingImport"
            ).ToList();
    }

    /// <summary>
    /// The plain int is passed positionally, so EF wraps it in a parameter named p0 and no
    /// SqlParameter is built by hand.
    /// </summary>
    public IEnumerable<AuditHistoryResult> GetAuditHistoryBatch(int batchId)
    {
        return AuditHistory.FromSqlRaw(
                "dbo.usp_Batch_ListHistoryAudit @p0", batchId)
            .ToList();
    }

    /// <summary>
    /// This has the same date range and culture as the aggregated variant, but the procedure's
    /// first argument is a literal NULL. Callers of this method therefore cannot set that argument.
    /// </summary>
    public IEnumerable<usp_Batch_ListDailySummary_Result> usp_Batch_ListDailySummary(DateTime fromDate, DateTime toDate, string sCulture)
    {
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        return BatchListDailySummary.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummary NULL, @pdtFromDate, @pdtToDate, @sCulture",
                pdtFromDateParam, pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    /// <summary>
    /// Returns one page of the daily summary for one importer and one day. page and size are sent
    /// unchanged, so any conversion from a page number to a start row happens in the procedure.
    /// </summary>
    public IEnumerable<usp_Batch_ListDailySummaryPaged_Result> usp_Batch_ListDailySummaryPaged(
        int importerId, DateTime dayDate, string sCulture, int page, int size, string sort)
    {
        // Binding goes by the name string passed to CreateSqlParameter, not by the local variable
        // name. For example, @plStartRow receives page and @pdtDate receives dayDate, whatever the
        // variables are called. Because parameters are matched by name, the order of the argument
        // list after the command text does not matter either.
        var plImporterIdParam = CreateSqlParameter("pdtDate", dayDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        var plStartRowParam = CreateSqlParameter("plImporterId", importerId, SqlDbType.Int);
        var plMaxRowsParam = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
        var psSortExpressionParam = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
        var pdtDateParam = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
        return BatchListDailySummaryPaged.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummaryPaged @plImporterId, @pdtDate, @sCulture," +
                "@plStartRow, @plMaxRows, @psSortExpression",
                plImporterIdParam,
                sCultureParam,
                plStartRowParam,
                plMaxRowsParam,
                psSortExpressionParam,
                pdtDateParam
            )
            .ToList();
    }

    /// <summary>
    /// Takes the same date range and culture as usp_Batch_ListDailySummary, but with no leading
    /// NULL argument, and maps the rows onto the aggregated result type.
    /// </summary>
    public IEnumerable<usp_Batch_ListDailySummaryAggregated_Result> usp_Batch_ListDailySummaryAggregated(DateTime fromDate, DateTime toDate, string sCulture)
    {
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        return BatchListDailySummaryAggregated.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummaryAggregated @pdtFromDate, @pdtToDate, @sCulture",
                pdtFromDateParam, pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    /// <summary>
    /// selectionId is nullable here and is passed through as it stands, so a null is forwarded to
    /// the procedure as its selection argument. The other selection-based methods take a non-null
    /// int.
    /// </summary>
    public IEnumerable<usp_Batch_ListDailySummarySelected_Result> usp_Batch_ListDailySummarySelected(int? selectionId, DateTime fromDate, DateTime toDate, string culture)
    {
        var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", culture, SqlDbType.NVarChar);
        return BatchListDailySummarySelected.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummarySelected @plSelectionID, @pdtFromDate, @pdtToDate, @sCulture",
                plSelectionIDParam,
                pdtFromDateParam,
                pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    public IEnumerable<usp_Batch_ListDailySummaryPaged_Result> usp_Batch_ListDailySummarySelectedPaged(
        int selectionId, int importerId, DateTime forDate, string culture, int page, int size, string sort)
    {
        var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        var plImporterIdParam = CreateSqlParameter("plImporterId", importerId, SqlDbType.Int);
        var pdtDateParam = CreateSqlParameter("pdtDate", forDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", culture, SqlDbType.NVarChar);
        var plStartRowParam = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
        var plMaxRowsParam = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
        var psSortExpressionParam = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
        return BatchListDailySummaryPaged.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummarySelectedPaged @plSelectionID, @plImporterId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression",
                plSelectionIDParam,
                plImporterIdParam,
                pdtDateParam,
                sCultureParam,
                plStartRowParam,
                plMaxRowsParam,
                psSortExpressionParam
            )
            .ToList();
    }

    /// <summary>
    /// Returns the same result type as usp_Batch_ListSelectedAggregated, but reads through the
    /// ListBatchAggregated set instead of BatchAggregated. Both procedures must produce columns
    /// that fit sp_ListBatchAggregated_Result.
    /// </summary>
    public IEnumerable<sp_ListBatchAggregated_Result> usp_Batch_ListDailySummarySelectedAggregated(int selectionId, DateTime fromDate, DateTime toDate, string culture)
    {
        var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", culture, SqlDbType.NVarChar);
        return ListBatchAggregated.FromSqlRaw(
                "dbo.usp_Batch_ListDailySummarySelectedAggregated @plSelectionID, @pdtFromDate, @pdtToDate, @sCulture",
                plSelectionIDParam,
                pdtFromDateParam,
                pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    /// <summary>
    /// This is the non-aggregated list for a selection and date range. It maps rows onto
    /// usp_Batch_ListSelected_Result, which BuildBatchesModel registers as keyless.
    /// </summary>
    public IEnumerable<usp_Batch_ListSelected_Result> usp_Batch_ListSelected(
        int selectionId, DateTime fromDate, DateTime toDate, string sCulture)
    {
        var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        return BatchListSelected.FromSqlRaw(
                "dbo.usp_Batch_ListSelected @plSelectionID, @pdtFromDate, @pdtToDate, @sCulture",
                plSelectionIDParam,
                pdtFromDateParam,
                pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    public IEnumerable<sp_ListBatchAggregated_Result> usp_Batch_ListSelectedAggregated(int selectionId, DateTime fromDate, DateTime toDate, string sCulture)
    {
        var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        return BatchAggregated.FromSqlRaw(
                "dbo.usp_Batch_ListSelectedAggregated @plSelectionID, @pdtFromDate, @pdtToDate, @sCulture",
                plSelectionIDParam,
                pdtFromDateParam,
                pdtToDateParam,
                sCultureParam
            )
            .ToList();
    }

    public int SaveBatch(int? id, UpdateUserId plUpdateUserID, string psFileName, DateTime? pdtAdded, int? plRecords,
        int? plDiscarded, bool? pbChecked, DateTime? pdtChecked, string? psCheckedBy, DateTime? pdtRecordsStart,
        DateTime? pdtRecordsEnd, int? plImportStatusID, bool? pbAllFail, int? plAutoImportID, DateTime? pdtLastProcess,
        int? plProcessCommitted, int? plProcessRejected, int? plEmbeddedFileID, bool updateProcessed, int? originalDataFileId, string folder,
        int recordsPlacedInImportProcessor)
    {
        var plBatchIDParam = CreateSqlParameter("plBatchID", id, SqlDbType.Int);
        // With InputOutput, one parameter carries the caller's id in and the procedure's id back
        // out. The OUT keyword after @plBatchID in the command text is also needed for SQL Server
        // to write the value back.
        plBatchIDParam.Direction = ParameterDirection.InputOutput;
        // plUpdateUserID is converted with an int cast because the procedure parameter is typed
        // Int.
        var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
        var psFileNameParam = CreateSqlParameter("psFileName", psFileName, SqlDbType.NVarChar);
        var pdtAddedParam = CreateSqlParameter("pdtAdded", pdtAdded, SqlDbType.DateTime);
        var plRecordsParam = CreateSqlParameter("plRecords", plRecords, SqlDbType.Int);

        var plDiscardedParam = CreateSqlParameter("plDiscarded", plDiscarded, SqlDbType.Int);
        var pbCheckedParam = CreateSqlParameter("pbChecked", pbChecked, SqlDbType.Bit);
        var pdtCheckedParam = CreateSqlParameter("pdtChecked", pdtChecked, SqlDbType.DateTime);
        var psCheckedByParam = CreateSqlParameter("psCheckedBy", psCheckedBy, SqlDbType.NVarChar);
        var pdtRecordsStartParam = CreateSqlParameter("pdtRecordsStart", pdtRecordsStart, SqlDbType.DateTime);
        var pdtRecordsEndParam = CreateSqlParameter("pdtRecordsEnd", pdtRecordsEnd, SqlDbType.DateTime);
        var plImportStatusIDParam = CreateSqlParameter("plImportStatusID", plImportStatusID, SqlDbType.Int);
        var pbAllFailParam = CreateSqlParameter("pbAllFail", pbAllFail, SqlDbType.Bit);
        var plAutoImportIDParam = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);
        var pdtLastProcessParam = CreateSqlParameter("pdtLastProcess", pdtLastProcess, SqlDbType.DateTime);
        var plProcessCommittedParam = CreateSqlParameter("plProcessCommitted", plProcessCommitted, SqlDbType.Int);
        var plProcessRejectedParam = CreateSqlParameter("plProcessRejected", plProcessRejected, SqlDbType.Int);
        var psFolderParam = CreateSqlParameter("psFolder", folder, SqlDbType.NVarChar);
        // This value is a non-nullable int, so the procedure always receives a number here, never
        // NULL.
        var plRecordsPlacedInImportProcessorParam = CreateSqlParameter("plRecordsPlacedInImportProcessor",
            recordsPlacedInImportProcessor, SqlDbType.Int);
        var plEmbeddedFileIDParam = CreateSqlParameter("plEmbeddedFileID", plEmbeddedFileID, SqlDbType.Int);
        var pbUpdateProcessedParam = CreateSqlParameter("pbUpdateProcessed", updateProcessed, SqlDbType.Bit);
        var plOriginalDataFileEmbeddedFileIDParam = CreateSqlParameter("plOriginalDataFileEmbeddedFileID",
            originalDataFileId, SqlDbType.Int);



        // The @ tokens are positional arguments to the procedure, so their order in this text must
        // follow usp_Batch_Save's own parameter list. A literal fills the eighteenth slot. The
        // SqlParameter list after the text may be in any order, because each parameter binds by
        // its name. Adding a procedure parameter means editing the text and this list together.
        Database.ExecuteSqlRaw("dbo.usp_Batch_Save @plBatchID out, @plUpdateUserID, @psFileName, @pdtAdded, @plRecords," +
                               "@plDiscarded, @pbChecked, @pdtChecked, @psCheckedBy, @pdtRecordsStart, @pdtRecordsEnd," +
                               "@plImportStatusID, @pbAllFail, @plAutoImportID, @pdtLastProcess, @plProcessCommitted," +
                               "@plProcessRejected, '', @plEmbeddedFileID, @pbUpdateProcessed," +
                               "@plOriginalDataFileEmbeddedFileID, @psFolder, @plRecordsPlacedInImportProcessor",
            plBatchIDParam, plUpdateUserIDParam, psFileNameParam, pdtAddedParam,
            plRecordsParam, plDiscardedParam, pbCheckedParam, pdtCheckedParam, psCheckedByParam, pdtRecordsStartParam,
            pdtRecordsEndParam, plImportStatusIDParam, pbAllFailParam, plAutoImportIDParam, pdtLastProcessParam,
            plProcessCommittedParam, plProcessRejectedParam, psFolderParam,
            plRecordsPlacedInImportProcessorParam, plEmbeddedFileIDParam, pbUpdateProcessedParam, plOriginalDataFileEmbeddedFileIDParam);
        // The value is read only after ExecuteSqlRaw has returned, when SQL Server has filled the
        // output parameter.
        return (int)plBatchIDParam.Value;

    }

    /// <summary>
    /// All rows are loaded, then only the first row's lRows is used. An empty result gives 0
    /// through the null-conditional and null-coalescing operators, so callers never receive null.
    /// </summary>
    public int GetRecordsMovedToNewBatch(int batchId)
    {
        return RecordsMovedToNewBatchResult.FromSqlRaw(
                "dbo.usp_Batch_CountPastDataRows @p0", batchId)
            .ToList().FirstOrDefault()
            ?.lRows ?? 0;
    }

    /// <summary>
    /// Deletes the data rows of a batch through usp_Data_DeleteBatch and returns the number of rows
    /// the procedure reports as deleted.
    /// </summary>
    public int DeleteDataInBatch(int batchId, UpdateUserId userId)
    {
        var plBatchIDParam = CreateSqlParameter("plBatchID", batchId, SqlDbType.Int);
        var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.Int);
        // Seeded with 0 so the parameter has a value going in. Marked InputOutput, and OUT in the
        // command text, so the procedure's count comes back.
        var plRowsDeletedParam = CreateSqlParameter("plRowsDeleted", 0, SqlDbType.Int);
        plRowsDeletedParam.Direction = ParameterDirection.InputOutput;

        Database.ExecuteSqlRaw("dbo.usp_Data_DeleteBatch @plBatchID, @plUpdateUserID, @plRowsDeleted OUT",
            plBatchIDParam, plUpdateUserIDParam, plRowsDeletedParam);

        // The count comes from the output parameter, not from ExecuteSqlRaw's return value.
        return (int)plRowsDeletedParam.Value;
    }

    /// <summary>
    /// Nothing is read back, so the caller learns of a failure only through an exception from
    /// ExecuteSqlRaw.
    /// </summary>
    public void usp_Batch_Delete(int? plBatchID, UpdateUserId plUpdateUserID)
    {
        var plBatchIDParam = CreateSqlParameter("plBatchID", plBatchID, SqlDbType.Int);
        var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);

        Database.ExecuteSqlRaw(
            "dbo.usp_Batch_Delete @plBatchID, @plUpdateUserID",
            plBatchIDParam, plUpdateUserIDParam
        );
    }

    /// <summary>
    /// Runs the procedure for its effect on the database alone. No rows or output values come back
    /// to the caller.
    /// </summary>
    public void usp_Batch_CheckVisitData(int? plBatchID)
    {
        var plBatchIDParam = CreateSqlParameter("plBatchID", plBatchID, SqlDbType.Int);

        Database.ExecuteSqlRaw(
            "dbo.usp_Batch_CheckVisitData @plBatchID",
            plBatchIDParam
        );
    }

    /// <summary>
    /// Sets up the model for the batch queries above: it registers the procedure result types and
    /// maps how tblBatch relates to tblData.
    /// </summary>
    private void BuildBatchesModel(ModelBuilder modelBuilder)
    {
        // With HasNoKey, EF can map procedure rows into these types without a primary key. Keyless
        // types are never change-tracked, so they can only be read, never saved back.
        modelBuilder.Entity<BatchByImporterResult>().HasNoKey();
        modelBuilder.Entity<BatchResult>().HasNoKey();
        modelBuilder.Entity<BatchCalculationResult>().HasNoKey();
        modelBuilder.Entity<CommitBatchResult>().HasNoKey();
        modelBuilder.Entity<OutstandingBatchResult>().HasNoKey();
        modelBuilder.Entity<sp_ListBatch_Result>().HasNoKey();
        modelBuilder.Entity<sp_ListBatchAggregated_Result>().HasNoKey();
        modelBuilder.Entity<usp_Batch_ListDailySummary_Result>().HasNoKey();
        modelBuilder.Entity<usp_Batch_ListDailySummaryAggregated_Result>().HasNoKey();
        modelBuilder.Entity<usp_Batch_ListDailySummaryPaged_Result>().HasNoKey();
        modelBuilder.Entity<usp_Batch_ListDailySummarySelected_Result>().HasNoKey();
        modelBuilder.Entity<usp_Batch_ListSelected_Result>().HasNoKey();
        modelBuilder.Entity<RecordsMovedToNewBatchResult>().HasNoKey();

        // Every tblData row must have a tblBatch, through the required lBatchID foreign key. With
        // DeleteBehavior.NoAction, EF does not delete or detach a batch's data rows when the batch
        // is deleted.
        modelBuilder.Entity<tblBatch>()
            .HasMany(e => e.tblDatas)
            .WithOne(e => e.tblBatch)
            .HasForeignKey(e => e.lBatchID)
            .IsRequired()
            .OnDelete(DeleteBehavior.NoAction);

        // Declaring a trigger on tblBatch makes EF avoid the OUTPUT clause when saving this table,
        // because SQL Server rejects OUTPUT without INTO on tables that have triggers.
        modelBuilder.Entity<tblBatch>(entity =>
        {
            entity.ToTable(tb => tb.HasTrigger("trigger"));
        });
    }
}
