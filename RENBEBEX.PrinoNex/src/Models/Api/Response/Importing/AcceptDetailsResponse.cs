/*
 * A plain set of import row counts (processor, duplicate, unresolved, original, remaining,
 * discarded, transferred) plus an AskUser flag. No code here ties the counts to one another.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class AcceptDetailsResponse
{
    public bool AskUser { get; set; }

    public int ProcessorRows { get; set; }

    public int Duplicates { get; set; }

    public int Unresolved { get; set; }

    public int OriginalRowCount { get; set; }

    public int RemainingRowCount { get; set; }

    public int DiscardedRowCount { get; set; }

    public int TransferredRowCount { get; set; }
}
