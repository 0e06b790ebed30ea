/*
 * Reads and writes import batch records through the MP5DB data context and its stored procedures.
 * Instance methods mostly use the MP5DB context inherited from the base repository. The static
 * methods, GetDataTableColumnNames and SaveBatch each build their own context from a settings
 * database ID. ListImportLog joins the batch-log procedure output with data table rows to flag
 * which batches have tables. DataTables_GetIssueSummary loads issues, top issues, columns and rows
 * once for the whole batch, then hands them out to each data table by lDataTableID.
 * GetDataTableValues bypasses the context and calls usp_Batch_DataTable_ListData through plain
 * ADO.NET.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using System.Linq;
using RENBEBEX.BOL.ClientData.FilesAndHyperlinks;
using RENBEBEX.BOL.ClientData.Importer;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

#endregion

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ImportProcessorBatchRepository : baseMP5DBRepository, IImportProcessorBatchRepository
    {
        /// <summary>
        /// Set only by the ISettings constructor; GetDataTableValues and SaveBatch read it, so they
        /// need an instance built that way.
        /// </summary>
        private readonly ISettings _settings;

        /// <summary>
        /// Leaves _settings unassigned; only the base repository receives the database settings.
        /// </summary>
        public ImportProcessorBatchRepository(IDatabaseSettings databaseSettings) : base(databaseSettings)
        {
        }

        public ImportProcessorBatchRepository(ISettings settings) : base(settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// dateRetrieved is both input and output: its value seeds the procedure's pdtDateRun
        /// parameter, and the value the procedure writes there is copied back before returning.
        /// </summary>
        public List<ImportBatch> ListImportLog(DateTime dateFrom, DateTime dateTo, int? autoImportId, int? importStatusGroupId, DateTime? onlyUpdatesAfterDateTime, int? CurrentDataTypeID, ref DateTime? dateRetrieved)
        {
            var simpleStatusOnly = false;
            // Status group 5 is never sent to the procedure; it passes null for the group instead
            // and turns on the in-memory filter applied after loading.
            if (importStatusGroupId.HasValue && (importStatusGroupId.Value == 5)) {
                simpleStatusOnly = true;
                importStatusGroupId = null;
            }

            // Batch ID given to the placeholder row for batches with no data table, so their
            // available flag comes out false.
            const int lBatchId = 0;

            // The parameter is typed from dateTo, which is DateTime, and carries the caller's
            // dateRetrieved in.
            var pdtDateRun = new ObjectParameter("pdtDateRun", dateTo.GetType()) { Value = dateRetrieved };

            // ToList runs the procedure first, so the GroupJoin and later steps run in memory
            // against tblBatch_DataTable. A batch with two data table rows yields two ImportBatch
            // entries. A batch with none yields one entry via the placeholder. Log rows without
            // dtAdded are dropped.
            var batches = MP5DB.sproc_LoadBatchLog(dateFrom, dateTo, autoImportId, importStatusGroupId, onlyUpdatesAfterDateTime, pdtDateRun, CurrentDataTypeID).ToList()
                .GroupJoin(
                    MP5DB.tblBatch_DataTable,
                    t => t.lBatchID,
                    a => a.lBatchID,
                    (t, logGroup) => new { t, logGroup })
                .SelectMany(a => a.logGroup.DefaultIfEmpty(new tblBatch_DataTable { lBatchID = lBatchId }), (a, item) => new { a, item })
                .Select(a => new { a, a.a.t.dtAdded })
                .Where(a => a.dtAdded.HasValue)
                .Select(a => new ImportBatch
                {
                    filename = a.a.a.t.sFileName,
                    id = a.a.a.t.lBatchID,
                    importorigin = a.a.a.t.sImportOrigin,
                    dtDate = a.dtAdded.Value,
                    status = a.a.a.t.sImportStatus,
                    statusid = a.a.a.t.lImportStatusID == null ? (long?)null : Convert.ToInt64(a.a.a.t.lImportStatusID),
                    bBLOB = Convert.ToBoolean(a.a.a.t.bBlobPresent),
                    bDT = Convert.ToBoolean(a.a.a.t.bDataTablePresent),
                    EmbeddedFileId = a.a.a.t.lEmbeddedFileID,
                    FileLinked = a.a.a.t.bFileLinked,
                    available = a.a.item.lBatchID != 0,
                })
                .ToList();

            // Applied to the already built list, so it narrows results without another database
            // call.
            if (simpleStatusOnly) {
                batches = batches.Where(x => (x.EmbeddedFileId == 0) && (x.statusid == 2) && (x.status == "Failed") || (x.status == "Unknown")).ToList();
            }

            // The cast reads back whatever the procedure stored in the output parameter.
            dateRetrieved = (DateTime?)pdtDateRun.Value;

            return batches;
        }

        public void UploadFileIntblWebFileUpload(string fileName, int autoImportId, byte[] fileContent, bool processed)
        {
            // Find looks up by primary key; if no auto import has this ID, FilePath is saved as an
            // empty string.
            var autoImportRow = MP5DB.tblAutoImports.Find(autoImportId);
            var filePath = "";
            if (autoImportRow != null) {
                filePath = autoImportRow.sLocation;
            }
            // dtAdded uses the server's local clock, not UTC.
            var tblWebFileUpload = new tblWebFileUpload
                                   {
                                       FileName = fileName,
                                       FilePath = filePath,
                                       FileContent = fileContent,
                                       Processed = processed,
                                       dtAdded = DateTime.Now
                                   };

            MP5DB.tblWebFileUploads.Add(tblWebFileUpload);

            // Commits the insert straight away, along with any other pending changes on the shared
            // context.
            MP5DB.SaveChanges();
        }

        /// <summary>
        /// Only the first row from sp_LoadBatch is used; if there are no rows, the method returns
        /// null.
        /// </summary>
        public Batch GetBatch(int batchId)
        {
            Batch batch = null;
            var importBatch = MP5DB.sp_LoadBatch(batchId).FirstOrDefault();
            if (importBatch != null) {
                batch = new Batch(importBatch);
            }

            return batch;
        }

        /// <summary>
        /// Static, so it builds its own context from a fresh Settings object's CurrentDatabaseID.
        /// </summary>
        public static FileBlob GetBatchBlob(int batchId)
        {
            var settings = new Settings();
            var MP5DB = DalManager.MP5DAL(settings.CurrentDatabaseID);

            // First throws InvalidOperationException if the procedure returns no blob row for the
            // batch.
            var aBlob = MP5DB.usp_Batch_DataBlob_Get(batchId).First();
            var oBlob = new FileBlob
            {
                sFileName = Convert.ToString(aBlob.sFileName),
                Blob = aBlob.BinaryFile,
                ID = Convert.ToInt64(aBlob.lBatchID),
                FileType = eFileType.BatchFile
            };

            return oBlob;
        }


        /// <summary>
        /// Nullable numeric columns from the procedure are widened to long? while keeping null as
        /// null. The query runs at the ToList call below.
        /// </summary>
        public List<DataTableDetails> DataTables_GetDetails(int batchId)
        {
            var aDTs = MP5DB.usp_Batch_DataTables_GetDetails(batchId)
                .Select(b => new DataTableDetails()
                {
                    lDataTableID = b.lDataTableID,
                    sFileName = b.sFileName,
                    lRecords = b.lRecords == null ? (long?)null : Convert.ToInt64(b.lRecords),
                    lDiscarded = b.lDiscarded == null ? (long?)null : Convert.ToInt64(b.lDiscarded),
                    dtAdded = b.dtAdded,
                    lImportStatusID = b.lImportStatusID == null ? (long?)null : Convert.ToInt64(b.lImportStatusID),
                    lBatchTableCountID = b.lBatchTableCountID,
                    sName = b.sName,
                    lDataTableTypeID = b.lDataTableTypeID == null ? (long?)null : Convert.ToInt64(b.lDataTableTypeID),
                    DataTable_lNumberOfColumns = b.DataTable_lNumberOfColumns == null ? (long?)null : Convert.ToInt64(b.DataTable_lNumberOfColumns),
                    DataTable_lNumberOfRows = b.DataTable_lNumberOfRows == null ? (long?)null : Convert.ToInt64(b.DataTable_lNumberOfRows),
                    DataTable_lImportStatusID = b.DataTable_lImportStatusID == null ? (long?)null : Convert.ToInt64(b.DataTable_lImportStatusID),
                    dtLastEdited = (DateTime?)b.dtLastEdited,
                    lCurrentEditingUserID = b.lCurrentEditingUserID == null ? (long?)null : Convert.ToInt64(b.lCurrentEditingUserID),
                    lPendingCells = b.lPendingCells,
                    lCommitedCells = b.lCommitedCells,
                    lRejectedCells = b.lRejectedCells,
                    lUnresolvedDataCells = b.lUnresolvedDataCells
                });
            var details = aDTs.ToList();
            return details;
        }


        /// <summary>
        /// records and discarded are written only when supplied. For example, UpdateBatchStatus(7,
        /// 3) changes only the status and keeps the stored counts.
        /// </summary>
        public void UpdateBatchStatus(int batchId, int importStatusId, int? records = null, int? discarded = null)
        {
            // First throws if no batch has this ID, so the method never reaches SaveChanges
            // without a tracked batch.
            var batch = MP5DB.tblBatches.First(x => x.lBatchID == batchId);
            if (batch != null) {
                batch.lImportStatusID = importStatusId;
                if (records != null) {
                    batch.lRecords = (int)records;
                }
                if (discarded != null) {
                    batch.lDiscarded = (int)discarded;
                }
            }

            MP5DB.SaveChanges();
        }

        /// <summary>
        /// Calls the processing procedure with the pair 800, 1000; ReCheck calls the same procedure
        /// with 0, 799.
        /// </summary>
        public void ProcessData(int batchId)
        {
            MP5DB.usp_Batch_DataTables_Process(batchId, 800, 1000, null);
        }

        /// <summary>
        /// Static; it uses its own context, so it does not share pending changes with an instance's
        /// MP5DB.
        /// </summary>
        public static void ReCheck(int batchId)
        {
            var settings = new Settings();
            var MP5DB = DalManager.MP5DAL(settings.CurrentDatabaseID);
            MP5DB.usp_Batch_DataTables_Process(batchId, 0, 799, null);
        }

        /// <summary>
        /// Static; runs the discard procedure on a separate context built from new Settings.
        /// </summary>
        public static void DiscardData(int batchId, int typeId)
        {
            var settings = new Settings();
            var MP5DB = DalManager.MP5DAL(settings.CurrentDatabaseID);
            MP5DB.usp_Batch_DataTables_DiscardData(batchId, typeId);
        }

        /// <summary>
        /// Each of the four result sets is loaded once for the batch. Per-table filtering then
        /// happens in memory, so the number of database calls does not grow with the number of
        /// tables.
        /// </summary>
        public static List<DataTable_Summary> DataTables_GetIssueSummary(int batchId)
        {
            var settings = new Settings();
            var MP5DB = DalManager.MP5DAL(settings.CurrentDatabaseID);
            var aDTs = GetDetails(batchId);
            var aIssues = MP5DB.usp_Batch_DataTable_Issue_Summary(batchId, null).Select(b => b).ToList();
            var aIssuesList = MP5DB.usp_Batch_DataTable_Issue_TopList(batchId, null).Select(b => b).ToList();
            var aColumns = MP5DB.usp_Batch_Columns_ListDetails(batchId).Select(b => b).ToList();
            var aRows = MP5DB.usp_Batch_Rows_ListDetails(batchId).Select(b => b).ToList();
            var DTsResults = aDTs.ToList();
            long lTotalIssues;
            foreach (var DT in DTsResults)
            {
                var lDataTableID = DT.lDataTableID;
                // Reset for every data table so each table's total covers only its own issue
                // types.
                lTotalIssues = 0;

                // A null lIssueCount becomes 0 so it can be added to the long running total.
                var aIssuesDetails = aIssues.Where(b => b.lDataTableID == lDataTableID).Select(b =>
                    new DataTable_IssueSummary
                    {
                        lIssueTypeID = b.lIssueTypeID,
                        sIssueType = b.sIssueType,
                        lIssueCount = b.lIssueCount ?? 0
                    });
                DT.aIssueSummary = aIssuesDetails.ToList();

                foreach (var ISS in DT.aIssueSummary)
                {
                    var lIssueTypeID = ISS.lIssueTypeID;
                    // Top issues are matched on both data table and issue type; a null
                    // lDataRowStartID becomes 0.
                    var aIssueResults = aIssuesList.Where(pIssue => (pIssue.lDataTableID == lDataTableID && pIssue.lIssueTypeID == lIssueTypeID)).Select(pIssue =>
                       new DataTableIssueRepository
                       {
                           sData1 = pIssue.sData1,
                           sData2 = pIssue.sData2,
                           sIssueKey = pIssue.sIssueKey,
                           lIssueID = pIssue.lIssueID,
                           lColumnID = pIssue.lColumnID,
                           lRowID = pIssue.lRowID,
                           lDataRowStartID = pIssue.lDataRowStartID ?? 0
                       });

                    ISS.aTopIssues = aIssueResults.ToList();
                    // For example, issue types with counts 3 and 5 on one table give that table an
                    // lIssueCount of 8.
                    lTotalIssues += ISS.lIssueCount;
                }

                var aColumnsDetails = aColumns.Where(b => b.lDataTableID == lDataTableID).Select(b =>
                    new DataTable_ColumnDetails
                    {
                        sColName = b.sColName,
                        lColumnTypeID = (b.lResolvesToColumnTypeID == null ? (long?)null : Convert.ToInt64(b.lResolvesToColumnTypeID)),
                        lStatus = b.lStatus
                    });
                DT.aColumnSummary = aColumnsDetails.ToList();

                // Only the status of each row is kept for the row summary.
                var aRowsDetails = aRows.Where(b => b.lDataTableID == lDataTableID).Select(b => new DataTable_RowDetails { lStatusID = b.lStatus });
                DT.lIssueCount = lTotalIssues;
                DT.aRowSummary = aRowsDetails.ToList();
            }
            return DTsResults;
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens and closes the connection itself when it is not already open,
        /// so no explicit Open call is made.
        /// </summary>
        public DataTable GetDataTableValues(long dataTableId, long startIndex, long endIndex)
        {
            var ds = new DataSet();
            var conn = new SqlConnection(_settings.CurrentConnectionString);
            var sqlComm = new SqlCommand("usp_Batch_DataTable_ListData", conn);
            var da = new SqlDataAdapter(sqlComm);
            // Parameter names must match the procedure's declared names, without the @ prefix.
            var parameterDTId = new SqlParameter("plDataTableID", dataTableId);
            var parameterStart = new SqlParameter("plStartRow", startIndex);
            var parameterEnd = new SqlParameter("plEndRow", endIndex);

            sqlComm.CommandType = CommandType.StoredProcedure;
            sqlComm.Parameters.Add(parameterDTId);
            sqlComm.Parameters.Add(parameterStart);
            sqlComm.Parameters.Add(parameterEnd);
            da.Fill(ds);

            // Returns an empty DataTable rather than null when the procedure produces no result
            // set.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>
        /// Builds its own context from a new Settings object rather than using the inherited MP5DB.
        /// </summary>
        public List<DataTable_ColumnDetails> GetDataTableColumnNames(int dataTableId)
        {
            var settings = new Settings();
            var MP5DB = DalManager.MP5DAL(settings.CurrentDatabaseID);
            var colDetails = MP5DB.usp_Batch_DataTable_ListColumns(dataTableId)
                .Select(b => new DataTable_ColumnDetails
                {
                    sColName = b.sColName,
                    lStatus = b.lStatus,
                    lColumnTypeID = (b.lResolvesToColumnTypeID == null ? (long?)null : Convert.ToInt64(b.lResolvesToColumnTypeID))
                });
            var details = colDetails.ToList();
            return details;
        }
        
        public int SaveBatch(int? userId, string fileName, DateTime? addedDateTime, int? records, int? discarded,
           bool? isChecked, DateTime? checkedDateTime, string checkedBy, DateTime? recordsStartDateTime,
           DateTime? recordsEndDateTime, int? importStatusId, bool? allFail, int? autoImportId, int? webImportId,
           DateTime? lastProcessDateTime, int? processCommitted, int? processRejected, string originalDecimalSymbol)
        {
            var batchId = 0;
            // Output parameter seeded with 0; the procedure writes the new or saved batch ID into
            // it.
            var batchIdOut = new ObjectParameter("plBatchId", batchId);
            var MP5DB = DalManager.MP5DAL(_settings.CurrentDatabaseID);
            MP5DB.sp_SaveBatch(batchIdOut, userId, fileName, addedDateTime, records, discarded, isChecked, checkedDateTime, checkedBy, recordsStartDateTime, recordsEndDateTime, importStatusId, allFail, autoImportId, webImportId, lastProcessDateTime, processCommitted, processRejected, originalDecimalSymbol, 0);

            // The value comes from the procedure's output; the cast to int throws if it is not set
            // to an int.
            batchId = (int)batchIdOut.Value;
            return batchId;
        }
    }
}
