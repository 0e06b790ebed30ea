namespace RENBEBEX.BOL.Domain.Importing
{
  /// <summary>
  /// Details for accepting imported data.
  /// </summary>
  public class AcceptDetails
  {
    /// <summary>Prompt to user indicating that they should have another try if some data can't be imported.</summary>
    public bool AskUser { get; set; }
	  /// <summary>Unreconciled data.</summary>
	  public DataStatus DataStatus { get; set; }
	  /// <summary>Imported data.</summary>
	  public CommitDetails CommitDetails { get; set; }
  }
}
