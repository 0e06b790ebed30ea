/*
 * Pairs a batch id with its file name, and carries nothing else.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Batches
{
    public class OutstandingBatchResult
    {
        public int lBatchId { get; set; }
        public string sFileName { get; set; }
    }
}
