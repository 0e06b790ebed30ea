namespace RENBEBEX.BOL.Domain.Objects
{
  /// <summary>
  /// Maps the column index in a file with a name and id.
  /// </summary>
  public class ObjectImportUdfMapping
  {
    /// <summary>The index of the column in the file.</summary>
    public int ColumnIndex { get; set; }

    /// <summary>The id of the udf.</summary>
    public int UdfId { get; set; }

    /// <summary>The name of the udf.</summary>
    public required string Name { get; set; }
  }
}
