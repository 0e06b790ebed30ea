/*
 * Plain data holder for one sample point with site names, fifteen nullable text slots, main and
 * secondary three-axis locations, type and order. The identifiers, bDeleted, dtUpdate,
 * lUpdateUserID and lSamplePointTypeID are non-nullable and hold their defaults until set; every
 * other member may be null.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSamplePointListResult
{
  public int lSiteId
  {
    get;
    set;
  }
  public int lSamplePointId
  {
    get;
    set;
  }
  public string? sSamplePointLongName
  {
    get;
    set;
  }
  public string? sSamplePointShortName
  {
    get;
    set;
  }
  public string? sSiteLongName
  {
    get;
    set;
  }
  public string? sSiteShortName
  {
    get;
    set;
  }
  public bool bDeleted
  {
    get;
    set;
  }
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public int lUpdateUserID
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
  public string? sUDF11
  {
    get;
    set;
  }
  public string? sUDF12
  {
    get;
    set;
  }
  public string? sUDF13
  {
    get;
    set;
  }
  public string? sUDF14
  {
    get;
    set;
  }
  public string? sUDF15
  {
    get;
    set;
  }
  /// <summary>
  /// Each of the six coordinates is nullable on its own, so a partial location can be represented.
  /// </summary>
  public double? dSamplePointLocationX
  {
    get;
    set;
  }
  public double? dSamplePointLocationY
  {
    get;
    set;
  }
  public double? dSamplePointLocationZ
  {
    get;
    set;
  }
  public double? dSamplePointSecondaryLocationX
  {
    get;
    set;
  }
  public double? dSamplePointSecondaryLocationY
  {
    get;
    set;
  }
  public double? dSamplePointSecondaryLocationZ
  {
    get;
    set;
  }
  /// <summary>
  /// This is non-nullable, so a missing type reads zero, while its name sSamplePointType can be
  /// null.
  /// </summary>
  public int lSamplePointTypeID
  {
    get;
    set;
  }
  public string? sSamplePointType
  {
    get;
    set;
  }
  /// <summary>
  /// This is nullable here, unlike the non-nullable lOrder on the single sample point record.
  /// </summary>
  public int? lSamplePointOrder
  {
    get;
    set;
  }
}
