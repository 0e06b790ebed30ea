/*
 * Holds one selected daily batch summary row, with a nullable date, count, import and status ids.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class usp_Batch_ListDailySummarySelected_Result
    {
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public Nullable<System.DateTime> dtDate { get; set; }
        public Nullable<int> lCount { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public string sAutoImport { get; set; }
        public Nullable<int> lImportStatusID { get; set; }
        public string sDetailedStatus { get; set; }
        public Nullable<int> lImportSummaryStatusID { get; set; }
        /// <summary>
        /// The property name ends in a capital S. C# names are case sensitive, so this member does
        /// not match sImportSummaryStatus in usp_Batch_ListDailySummary_Result.
        /// </summary>
        public string sImportSummaryStatuS { get; set; }
        public Nullable<int> lEmbeddedFileId { get; set; }
    }
}
