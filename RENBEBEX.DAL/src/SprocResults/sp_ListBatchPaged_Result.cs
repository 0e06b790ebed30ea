/*
 * Carries one row of a paged batch listing: file name, record and discard counts, check details,
 * record date range, import and processing status, and links to an embedded file, form and
 * submission. TotalRows is carried on each row rather than returned separately.
 */
using System;

namespace RENBEBEX.DAL.SprocResults
{
    public class sp_ListBatchPaged_Result
    {
        public long TotalRows { get; set; }

        public int lBatchID { get; set; }

        public string sFileName { get; set; }

        public DateTime? dtAdded { get; set; }

        public int? lRecords { get; set; }

        public int? lDiscarded { get; set; }

        public bool? bChecked { get; set; }

        public DateTime? dtChecked { get; set; }

        public string sCheckedBy { get; set; }

        public DateTime? dtRecordsStart { get; set; }

        public DateTime? dtRecordsEnd { get; set; }

        public int? lImportStatusID { get; set; }

        /// <summary>
        /// Typed as a nullable int despite its b prefix, so callers compare it to numbers rather
        /// than true or false.
        /// </summary>
        public int? bAllFail { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// A non-nullable int, unlike bChecked, so it reads as 0 when unset.
        /// </summary>
        public int bDeleted { get; set; }

        public int? lAutoImportID { get; set; }

        public int? lProcessCommitted { get; set; }

        public int? lProcessRejected { get; set; }

        public DateTime? dtLastProcess { get; set; }

        public string sOriginalDecimalSymbol { get; set; }

        public int? lEmbeddedFileID { get; set; }

        public int? lFormID { get; set; }

        public int? lFormSubmissionID { get; set; }

        public int? lImportSummaryStatusID { get; set; }
    }
}
