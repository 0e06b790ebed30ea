/*
 * Holds only a batch id and file name for one batch row.
 */
namespace RENBEBEX.DAL.SprocResults.Batches
{
    public class OutstandingBatchResult
    {
        public int lBatchId { get; set; }
        public string sFileName { get; set; }
    }
}
