/*
 * Holds one selected batch row with its status ids and texts.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;

    public partial class usp_Batch_ListSelected_Result
    {
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public Nullable<System.DateTime> dtAdded { get; set; }
        public Nullable<int> lImportStatusID { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public string sAutoImport { get; set; }
        public string sDetailedStatus { get; set; }
        public Nullable<int> lImportSummaryStatusID { get; set; }
        public string sImportSummaryStatus { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
        /// <summary>
        /// bFileLinked is an int, matching sp_ListBatch_Result, so values other than 0 and 1 pass
        /// through unchanged.
        /// </summary>
        public int bFileLinked { get; set; }
    }
}
