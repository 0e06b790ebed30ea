namespace RENBEBEX.BOL.Domain.Objects
{
  /// <summary>
  /// Result of parsing a sample point.
  /// </summary>
  public class ObjectImportSamplePointParsingResult
  {
    /// <summary>The parsed sample point.</summary>
    public required ObjectImportSamplePoint SamplePoint { get; set; }

    /// <summary>Indicates if the associations of the sample point are changed.</summary>
    public bool AssociationsChanged { get; set; }
  }
}
