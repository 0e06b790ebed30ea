/*
 * Describes one import batch: its file, record counts, check state, processing results, status and
 * the auto import that produced it. The BatchResult constructor copies the query result field by
 * field, mapping Id-suffixed names onto ID-suffixed ones.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Results.Batches;

namespace RENBEBEX.BOL.ClientData.Importers
{
    public class Batch
    {
        /// <summary>
        /// Leaves every nullable value null and every bool false.
        /// </summary>
        public Batch() {
        }

        public bool bAllFail { get; set; }
        public bool bChecked { get; set; }
        public bool bDeleted { get; set; }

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

        /// <summary>
        /// sAutoImportName and sAutoImportBaseStyle are set by neither constructor, so they stay
        /// null unless assigned later.
        /// </summary>
        public string sCheckedBy { get; set; }
        public string sFileName { get; set; }
        public string sAutoImportName { get; set; }
        public string sAutoImportBaseStyle { get; set; }
        public string sImportStatus { get; set; }

        /// <summary>
        /// Each copied value is kept as it arrives; bChecked is the only one whose null is
        /// replaced.
        /// </summary>
        public Batch(BatchResult pItem)
        {
            lBatchID = pItem.lBatchId;
            sFileName = pItem.sFileName;
            dtAdded = pItem.dtAdded;
            lRecords = pItem.lRecords;
            lDiscarded = pItem.lDiscarded;
            // A null checked flag in the result becomes false, because bChecked here is not
            // nullable.
            bChecked = pItem.bChecked.GetValueOrDefault();
            dtChecked = pItem.dtChecked;
            sCheckedBy = pItem.sCheckedBy;
            dtRecordsStart = pItem.dtRecordsStart;
            dtRecordsEnd = pItem.dtRecordsEnd;
            lImportStatusID = pItem.lImportStatusId;
            bAllFail = pItem.bAllFail;
            dtUpdate = pItem.dtUpdate;
            lUpdateUserID = pItem.lUpdateUserId;
            bDeleted = pItem.bDeleted;
            lAutoImportID = pItem.lAutoImportId;
            lProcessCommitted = pItem.lProcessCommitted;
            lProcessRejected = pItem.lProcessRejected;
            dtLastProcess = pItem.dtLastProcess;
            lEmbeddedFileID = pItem.lEmbeddedFileId;
            // The status text arrives with the result, so the batch carries both the status ID and
            // its name.
            sImportStatus = pItem.sImportStatus;
        }
    }
}
