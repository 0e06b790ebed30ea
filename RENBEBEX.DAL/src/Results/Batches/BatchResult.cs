/*
 * Holds one full batch row as settable properties with no logic. Non-nullable members default to 0
 * or false when unset, and nullable ones default to null. Nothing here checks that related members
 * agree with each other.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    public class BatchResult
    {
        /// <summary>
        /// lBatchId is not nullable, so an instance that was never filled reports batch 0.
        /// </summary>
        public int lBatchId { get; set; }
        public string sFileName { get; set; }
        public string sName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int? lRecords { get; set; }
        public int? lDiscarded { get; set; }
        /// <summary>
        /// bChecked, dtChecked and sCheckedBy are set independently, so a row can be unchecked yet
        /// carry a check date.
        /// </summary>
        public bool? bChecked { get; set; }
        public DateTime? dtChecked { get; set; }
        public string sCheckedBy { get; set; }
        public DateTime? dtRecordsStart { get; set; }
        public DateTime? dtRecordsEnd { get; set; }
        public int? lImportStatusId { get; set; }
        public string sImportStatus { get; set; }
        /// <summary>
        /// bAllFail, bDeleted and bFileLinked are plain bools, so an unset value reads as false,
        /// not unknown.
        /// </summary>
        public bool bAllFail { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserId { get; set; }
        public bool bDeleted { get; set; }
        public int? lAutoImportId { get; set; }
        /// <summary>
        /// lProcessCommitted, lOutstandingRecords and lProcessRejected are separate nullable
        /// counts, and nothing here makes them add up to lRecords.
        /// </summary>
        public int? lProcessCommitted { get; set; }
        public int? lOutstandingRecords { get; set; }
        public int? lProcessRejected { get; set; }
        public DateTime? dtLastProcess { get; set; }
        public int? lEmbeddedFileId { get; set; }
        public int? lFormID { get; set; }
        public int? lFormSubmissionId { get; set; }
        public int? lImportedRecords { get; set; }
        public int? lRecordsPlacedInImportProcessor { get; set; }
        public int? lParentCategoryId { get; set; }
        public string DataFormat { get; set; }
        public string sAutoImportName { get; set; }
        public string InputSource { get; set; }
        public int? lOriginalDataFileEmbeddedFileId { get; set; }
        public string sFolder { get; set; }
        public int? lOriginalRecords { get; set; }
        public DateTime? dtSampleDateStart { get; set; }
        public DateTime? dtSampleDateEnd { get; set; }
        public bool bFileLinked { get; set; }
        public string sInitiators { get; set; }
    }
}
