/*
 * Plain data holder for one construction record tied to a sample point by lSamplePointId. Apart
 * from the two integer identifiers, every member is nullable, so any depth, date or text can be
 * absent.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class GetConstructionResult
{
  public int lConstructionId
  {
    get;
    set;
  }
  public int lSamplePointId
  {
    get;
    set;
  }
  public double? dDepthFrom
  {
    get;
    set;
  }
  public double? dDepthTo
  {
    get;
    set;
  }
  /// <summary>
  /// It is stored as given; nothing here checks it against dDepthFrom and dDepthTo.
  /// </summary>
  public double? dThickness
  {
    get;
    set;
  }
  public double? dDiameter
  {
    get;
    set;
  }
  public string? sDrillingMethod
  {
    get;
    set;
  }
  public string? sMaterial
  {
    get;
    set;
  }
  public string? sOpening
  {
    get;
    set;
  }
  public DateTime? dtConstruction
  {
    get;
    set;
  }
  public string? sConstructedBy
  {
    get;
    set;
  }
  public string? sComment
  {
    get;
    set;
  }
  public string? sUDF1
  {
    get;
    set;
  }
  public string? sUDF2
  {
    get;
    set;
  }
  public string? sUDF3
  {
    get;
    set;
  }
  public string? sUDF4
  {
    get;
    set;
  }
  public string? sUDF5
  {
    get;
    set;
  }
  public string? sUDF6
  {
    get;
    set;
  }
  public string? sUDF7
  {
    get;
    set;
  }
  public string? sUDF8
  {
    get;
    set;
  }
  public string? sUDF9
  {
    get;
    set;
  }
  public string? sUDF10
  {
    get;
    set;
  }
  /// <summary>
  /// This string is independent of lSamplePointId; neither value is derived from the other here.
  /// </summary>
  public string? sSamplePoint
  {
    get;
    set;
  }
}
