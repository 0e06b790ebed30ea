/*
 * Holds one batch row with its counts, check state, record date range, status and source details.
 * Almost every member is nullable, so callers must handle null for counts such as lRecords and
 * lDiscarded before doing arithmetic. lBatchId and bDeleted are the only non-nullable value
 * members. sFileName, sCheckedBy and sFolder are the strings declared without ?.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Batches
{
    public class BatchResult
    {
        public int lBatchId { get; set; }
        public string sFileName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int? lRecords { get; set; }
        public int? lDiscarded { get; set; }
        public bool? bChecked { get; set; }
        public DateTime? dtChecked { get; set; }
        public string sCheckedBy { get; set; }
        public DateTime? dtRecordsStart { get; set; }
        public DateTime? dtRecordsEnd { get; set; }
        public int? lImportStatusId { get; set; }
        /// <summary>
        /// bAllFail is an int?, not a bool, so it has three states: null, 0 and any other number.
        /// </summary>
        public int? bAllFail { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserId { get; set; }
        /// <summary>
        /// bDeleted is a non-nullable int, unlike the bool? bChecked, so callers compare it with 0.
        /// </summary>
        public int bDeleted { get; set; }
        public int? lAutoImportId { get; set; }
        public int? lProcessCommitted { get; set; }
        public int? lProcessRejected { get; set; }
        public DateTime? dtLastProcess { get; set; }
        public int? lEmbeddedFileId { get; set; }
        public int? lFormID { get; set; }
        public int? lFormSubmissionId { get; set; }
        public string? sName { get; set; }
        public string? sImportStatus { get; set; }
        public int? lOutstandingRecords { get; set; }
        public int? lImportedRecords { get; set; }
        public int? lRecordsPlacedInImportProcessor { get; set; }
        public int? lParentCategoryId { get; set; }
        public string? DataFormat { get; set; }
        public string? sAutoImportName { get; set; }
        public string? InputSource { get; set; }
        public int? lOriginalDataFileEmbeddedFileId { get; set; }
        public string sFolder { get; set; }
    }
}
