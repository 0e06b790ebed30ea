/*
 * Holds one count per auto import and date. The partial modifier lets other declarations of this
 * class add members.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    using System;
    
    public partial class sp_ListBatchAggregated_Result
    {
        public int lAutoImportId { get; set; }
        public string sAutoImport { get; set; }
        public System.DateTime dtDate { get; set; }
        public int lCount { get; set; }
    }
}
