/*
 * Holds one count per auto import and date. It has the same members and types as
 * sp_ListBatchAggregated_Result, but the two are separate types.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class usp_Batch_ListDailySummaryAggregated_Result
    {
        public int lAutoImportId { get; set; }
        public string sAutoImport { get; set; }
        public System.DateTime dtDate { get; set; }
        public int lCount { get; set; }
    }
}
