/*
 * Holds three row counts as plain settable integers; nothing here checks how they relate.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class CommitBatchResult
    {
        public int OriginalRowCount { get; set; }
        public int RemainingRowCount { get; set; }
        public int DiscardedRowCount { get; set; }
    }
}
