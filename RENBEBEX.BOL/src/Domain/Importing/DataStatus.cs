namespace RENBEBEX.BOL.Domain.Importing
{
  /// <summary>
  /// The status of imported data.
  /// </summary>
  public class DataStatus
  {
    /// <summary>The number of unreconciled data items.</summary>
    public int ProcessorRows { get; set; }
    /// <summary>The number of duplicated data items.</summary>
    public int Duplicates { get; set; }
    /// <summary>The number of unresolved data items.</summary>
    public int Unresolved { get; set; }
  }
}
