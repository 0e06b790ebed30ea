/*
 * Defines carrier types for importing: a log of batches, alias rows, auto-import definitions,
 * batch rows, listings, and the per-table shapes used by the import preview. Several types take a
 * stored-procedure result row in their constructor and copy its columns across one by one, so any
 * change to those result columns must be repeated here. DataTable_Summary nests the others,
 * holding lists of DataTable_IssueSummary, DataTable_ColumnDetails and DataTable_RowDetails next
 * to its own cell counts. Most preview types use public fields rather than properties.
 */
using System;
using System.Collections.Generic;
using System.Web;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.EF_Repositories;

namespace RENBEBEX.BOL.ClientData.Importer
{
        /// <summary>
        /// batches starts null. dtRetrievalDate holds the date as text, so its format is whatever
        /// the code filling it writes.
        /// </summary>
        public class ImportLog
        {
            public List<ImportBatch> batches;
            public string dtRetrievalDate;
        }

        /// <summary>
        /// The only constructor needs a result row, so every instance mirrors one row from the
        /// alias-loading procedure, with nulls copied unchanged.
        /// </summary>
        public class AliasShort
        {
            public int? lAliasID { get; set; }
            public string strAliasKey { get; set; }
            public string strAliasType { get; set; }
            public int? lAutoImportID { get; set; }
            public string strReplacementValue { get; set; }

            /// <summary>
            /// Get aliases associated with variable
            /// </summary>
            /// <param name="pItem">DAL.sproc_WEB_LoadAliasesForSingleVariable_Result</param>
            public AliasShort(DAL.sproc_WEB_LoadAliasesForSingleVariable_Result pItem)
            {
                this.lAliasID = pItem.lAliasID;
                this.strAliasKey = pItem.strAliasKey;
                this.strAliasType = pItem.strAliasType;
                this.lAutoImportID = pItem.lAutoImportID;
                this.strReplacementValue = pItem.strReplacementValue;
            }
        }

        public class AutoImport
        {
            public int AutoImportID { get; set; }
            public string Name { get; set; }
            public string Location { get; set; }
            public string Comment { get; set; }
            public bool Deleted { get; set; }
        }

        /// <summary>
        /// The parameterless constructor leaves every nullable member null, bChecked false and
        /// bAllFail 0. Only the row constructor fills the fields.
        /// </summary>
        public class Batch
        {
            public Batch()
            {

            }
            /// <summary>
            /// An int rather than a bool. The row constructor turns a null column into 0.
            /// </summary>
            public int bAllFail { get; set; }
            public bool bChecked { get; set; }
            public int? bDeleted { get; set; }
            public DateTime? dtAdded { get; set; }
            public DateTime? dtChecked { get; set; }
            public DateTime? dtLastProcess { get; set; }
            public DateTime? dtRecordsEnd { get; set; }
            public DateTime? dtRecordsStart { get; set; }
            public DateTime? dtUpdate { get; set; }
            public int? lAutoImportID { get; set; }
            public int? lBatchID { get; set; }
            public int? lDiscarded { get; set; }
            public int? lEmbeddedFileID { get; set; }
            public int? lImportStatusID { get; set; }
            public int? lProcessCommitted { get; set; }
            public int? lProcessRejected { get; set; }
            public int? lRecords { get; set; }
            public int? lUpdateUserID { get; set; }
            public string sCheckedBy { get; set; }
            public string sFileName { get; set; }
            public string sOriginalDecimalSymbol { get; set; }
            /// <summary>
            /// The row constructor never sets this name, so it stays null unless assigned
            /// afterwards.
            /// </summary>
            public string sAutoImportName { get; set; }
            public string sAutoImportBaseStyle { get; set; }
            public string sImportStatus { get; set; }

            public Batch(DAL.sp_LoadBatch_Result pItem)
            {
                this.lBatchID = pItem.lBatchID;
                this.sFileName = pItem.sFileName;
                this.dtAdded = pItem.dtAdded;
                this.lRecords = pItem.lRecords;
                this.lDiscarded = pItem.lDiscarded;
                // A null checked column becomes false, so "not checked" and "unknown" cannot be
                // told apart afterwards.
                this.bChecked = pItem.bChecked.GetValueOrDefault();
                this.dtChecked = pItem.dtChecked;
                this.sCheckedBy = pItem.sCheckedBy;
                this.dtRecordsStart = pItem.dtRecordsStart;
                this.dtRecordsEnd = pItem.dtRecordsEnd;
                this.lImportStatusID = pItem.lImportStatusID;
                this.bAllFail = pItem.bAllFail.GetValueOrDefault();
                this.dtUpdate = pItem.dtUpdate;
                this.lUpdateUserID = pItem.lUpdateUserID;
                this.bDeleted = pItem.bDeleted;
                this.lAutoImportID = pItem.lAutoImportID;
                this.lProcessCommitted = pItem.lProcessCommitted;
                this.lProcessRejected = pItem.lProcessRejected;
                this.dtLastProcess = pItem.dtLastProcess;
                this.sOriginalDecimalSymbol = pItem.sOriginalDecimalSymbol;
                this.lEmbeddedFileID = pItem.lEmbeddedFileID;
                // The result column sBaseStyle is stored under a different property name.
                this.sAutoImportBaseStyle = pItem.sBaseStyle;
                this.sImportStatus = pItem.sImportStatus;
            }
        }

        /// <summary>
        /// Generic class for a batch and import listing in preview, for displaying a listing of them
        /// </summary>
        public class BatchListing
        {
            public string sName { get; set; }
            public DateTime dtDate { get; set; }
            public int id { get; set; }

            /// <summary>
            /// Stores the three arguments as given; no check is made on the name or date.
            /// </summary>
            public BatchListing(int pid, string pName, DateTime pDate)
            {
                this.id = pid;
                this.sName = pName;
                this.dtDate = pDate;
            }

            /// <summary>
            /// Leaves sName null, id 0 and dtDate at DateTime.MinValue, because dtDate is not
            /// nullable.
            /// </summary>
            public BatchListing()
            {
            }
        }

        /// <summary>
        /// Class for transferring imported file column type details
        /// </summary>
        public class DataTable_ColumnType
        {
            public int? ID { get; set; }
            public string sName { get; set; }
        }

        /// <summary>
        /// Class for transferring imported import issue items summary details
        /// </summary>
        public class ImportationSummary
        {
            public int lProcessCommitted { get; set; }
            public int lProcessRejected { get; set; }
            public int lPendingCount { get; set; }
            public int lCommitedCount { get; set; }
            public int lRejectedCount { get; set; }
            public int lUnresolvedDataCells { get; set; }
        }

        /// <summary>
        /// Class for transferring imported file table pending details
        /// </summary>
        public class DataTableDetails
        {
            public long lDataTableID;
            public string sFileName;
            public DateTime? dtAdded;
            public long? lRecords;
            public long? lDiscarded;
            public long? lImportStatusID;
            public long lBatchTableCountID;
            public string sName;
            public long? lDataTableTypeID;
            public long? DataTable_lNumberOfColumns;
            public long? DataTable_lNumberOfRows;
            public long? DataTable_lImportStatusID;
            public DateTime? dtLastEdited;
            public long? lCurrentEditingUserID;
            public int lPendingCells;
            public int lCommitedCells;
            public int lRejectedCells;
            public int lUnresolvedDataCells;
        }

        /// <summary>
        /// Class for transferring imported file table column details
        /// </summary>
        public class DataTable_ColumnDetails
        {
            public string sColName;
            public long? lColumnTypeID;
            public long lStatus;
        }

        /// <summary>
        /// Class for transferring imported import issue items details
        /// </summary>
        public class DataTable_IssueSummary
        {
            public long lIssueTypeID;
            public string sIssueType;
            public long lIssueCount;
            /// <summary>
            /// Starts as an empty list, so callers can Add without a null check. The list fields in
            /// DataTable_Summary start null instead.
            /// </summary>
            public List<DataTableIssueRepository> aTopIssues = new List<DataTableIssueRepository>();
        }

        /// <summary>
        /// Class for transferring imported file table sheet value math (used in preview of import)
        /// </summary>
        public class DataTable_Summary
        {
            public long lDataTableID;
            public string sTableName;
            /// <summary>
            /// All three lists start null and must be created before items are added.
            /// </summary>
            public List<DataTable_IssueSummary> aIssueSummary;
            public List<DataTable_ColumnDetails> aColumnSummary;
            public List<DataTable_RowDetails> aRowSummary;
            public long lIssueCount;
            public long lPendingCells;
            public long lCommitedCells;
            public long lRejectedCells;
            public long lUnresolvedDataCells;
            public string baseStyle;
        }
    }
