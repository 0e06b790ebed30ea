/*
 * Carries three row counts for one batch: the original, the remaining and the discarded count.
 */
namespace RENBEBEX.DAL.Results.Importing;

public class CommitBatchResult
{
    public int OriginalRowCount { get; set; }
    public int RemainingRowCount { get; set; }
    public int DiscardedRowCount { get; set; }
}
