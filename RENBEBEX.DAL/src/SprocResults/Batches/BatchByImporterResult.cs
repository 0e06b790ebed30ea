/*
 * Holds one batch row listed for an importer. TotalRows is a long, so unlike lCount it can hold
 * counts above int.MaxValue (2,147,483,647).
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Batches
{
    public class BatchByImporterResult
    {
        public long TotalRows { get; set; }
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int lCount { get; set; }
        public int? lAutoImportID { get; set; }
        public int? lImportSummaryStatusID { get; set; }
    }
}
