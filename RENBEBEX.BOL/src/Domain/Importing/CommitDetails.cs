namespace RENBEBEX.BOL.Domain.Importing
{
	/// <summary>
	/// Details about a commit.
	/// </summary>
	public class CommitDetails
	{
		/// <summary>The original number of import rows.</summary>
		public int OriginalRowCount { get; set; }

    /// <summary>The remaining number of import rows.</summary>
    public int RemainingRowCount { get; set; }

    /// <summary>The discarded number of import rows.</summary>
    public int DiscardedRowCount { get; set; }

    /// <summary>The transferred number of import rows.</summary>
    public int TransferredRowCount => OriginalRowCount - RemainingRowCount - DiscardedRowCount; 
	}
}
