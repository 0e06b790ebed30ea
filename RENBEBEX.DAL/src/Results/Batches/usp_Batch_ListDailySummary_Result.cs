/*
 * Holds one daily batch summary row. Its date, count and ids are nullable, unlike the non-nullable
 * dtDate in the aggregated summary.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class usp_Batch_ListDailySummary_Result
    {
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        /// <summary>
        /// dtDate is nullable here, so a row with no date reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> dtDate { get; set; }
        public Nullable<int> lCount { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public string sAutoImport { get; set; }
        public Nullable<int> lImportStatusID { get; set; }
        public string sDetailedStatus { get; set; }
        public Nullable<int> lImportSummaryStatusID { get; set; }
        public string sImportSummaryStatus { get; set; }
        public Nullable<int> lEmbeddedFileId { get; set; }
    }
}
