/*
 * Holds one batch list row. Nullable<T> is the same type as T?, so these members behave like the
 * question-mark forms in the other result classes.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class sp_ListBatch_Result
    {
        /// <summary>
        /// lBatchID is the only non-nullable id, so it reads as 0 when the row was never filled.
        /// </summary>
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public Nullable<System.DateTime> dtAdded { get; set; }
        public Nullable<int> lRecords { get; set; }
        public Nullable<int> lDiscarded { get; set; }
        public Nullable<bool> bChecked { get; set; }
        public Nullable<System.DateTime> dtChecked { get; set; }
        public string sCheckedBy { get; set; }
        public Nullable<System.DateTime> dtRecordsStart { get; set; }
        public Nullable<System.DateTime> dtRecordsEnd { get; set; }
        /// <summary>
        /// Import state appears twice: lImportStatusID with sDetailedStatus, and
        /// lImportSummaryStatusID with sImportSummaryStatus, each pair nullable on the id side.
        /// </summary>
        public Nullable<int> lImportStatusID { get; set; }
        /// <summary>
        /// bAllFail and bDeleted are plain bools that default to false, while bChecked can also be
        /// null.
        /// </summary>
        public bool bAllFail { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public Nullable<int> lProcessCommitted { get; set; }
        public Nullable<int> lProcessRejected { get; set; }
        public Nullable<System.DateTime> dtLastProcess { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
        public Nullable<int> lFormID { get; set; }
        public Nullable<int> lFormSubmissionID { get; set; }
        public string sAutoImport { get; set; }
        public string sDetailedStatus { get; set; }
        public Nullable<int> lImportSummaryStatusID { get; set; }
        public string sImportSummaryStatus { get; set; }
        /// <summary>
        /// bFileLinked is an int, not a bool, so any integer value passes through unchanged.
        /// </summary>
        public int bFileLinked { get; set; }
    }
}
