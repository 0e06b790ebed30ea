/*
 * Holds one row of a paged daily batch summary. Every member is non-nullable, so an unset value
 * reads as 0 or DateTime.MinValue.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class usp_Batch_ListDailySummaryPaged_Result
    {

        /// <summary>
        /// RowNum is an int, while TotalRows is a long, so the total can exceed the int range.
        /// </summary>
        public int RowNum { get; set; }

        public long TotalRows { get; set; }

        public int lBatchId { get; set; }

        public System.DateTime dtDate { get; set; }

        public System.DateTime dtAdded { get; set; }

        /// <summary>
        /// lCount is a long here, unlike the int lCount in the other summary results.
        /// </summary>
        public long lCount { get; set; }

        public int lAutoImportId { get; set; }

        public string sFileName { get; set; }

        public int lImportSummaryStatusID { get; set; }

    }
}
