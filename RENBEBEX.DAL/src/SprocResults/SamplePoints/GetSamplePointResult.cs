/*
 * Plain data holder for a full sample point record, including site names, type name, three-axis
 * main and secondary locations, fifteen text slots and status. It has no behaviour; every
 * non-nullable string starts null, and non-nullable value members start at zero, false or
 * DateTime.MinValue.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class GetSamplePointResult
{
  public int lSamplePointID
  {
    get;
    set;
  }
  public string sLongName
  {
    get;
    set;
  }
  public string sShortName
  {
    get;
    set;
  }
  public int lSiteID
  {
    get;
    set;
  }
  public int lUpdateUserID
  {
    get;
    set;
  }
  /// <summary>
  /// This is not nullable, so an unset value reads as DateTime.MinValue rather than null.
  /// </summary>
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public int lOrder
  {
    get;
    set;
  }
  public double? dMainLocX
  {
    get;
    set;
  }
  public double? dMainLocY
  {
    get;
    set;
  }
  /// <summary>
  /// Each axis is nullable on its own, so X and Y may be set while Z stays null.
  /// </summary>
  public double? dMainLocZ
  {
    get;
    set;
  }
  public double? dSecLocX
  {
    get;
    set;
  }
  public double? dSecLocY
  {
    get;
    set;
  }
  public double? dSecLocZ
  {
    get;
    set;
  }
  public int lSamplePointTypeID
  {
    get;
    set;
  }
  public string sComment
  {
    get;
    set;
  }
  public bool bDeleted
  {
    get;
    set;
  }
  /// <summary>
  /// This is nullable, unlike lSamplePointTypeID, so its absence can be told apart from zero.
  /// </summary>
  public int? lResultSPTID
  {
    get;
    set;
  }
  public bool bPreset
  {
    get;
    set;
  }
  public int? lContactID
  {
    get;
    set;
  }
  public string sUDF1
  {
    get;
    set;
  }
  public string sUDF2
  {
    get;
    set;
  }
  public string sUDF3
  {
    get;
    set;
  }
  public string sUDF4
  {
    get;
    set;
  }
  public string sUDF5
  {
    get;
    set;
  }
  public string sProjection
  {
    get;
    set;
  }
  public string sDatum
  {
    get;
    set;
  }
  /// <summary>
  /// This continues the sUDF series from sUDF5 and, like the others, starts null.
  /// </summary>
  public string sUDF6
  {
    get;
    set;
  }
  public string sUDF7
  {
    get;
    set;
  }
  public string sUDF8
  {
    get;
    set;
  }
  public string sUDF9
  {
    get;
    set;
  }
  public string sUDF10
  {
    get;
    set;
  }
  public string sUDF11
  {
    get;
    set;
  }
  public string sUDF12
  {
    get;
    set;
  }
  public string sUDF13
  {
    get;
    set;
  }
  public string sUDF14
  {
    get;
    set;
  }
  public string sUDF15
  {
    get;
    set;
  }
  public bool? bKey
  {
    get;
    set;
  }
  /// <summary>
  /// A nullable byte: it is either null or a value from 0 to 255.
  /// </summary>
  public byte? lStatusID
  {
    get;
    set;
  }
  public string sSamplePointType
  {
    get;
    set;
  }
  public string sSiteLongName
  {
    get;
    set;
  }
  public string sSiteShortName
  {
    get;
    set;
  }
  public int? lQAQCSampleTypeID
  {
    get;
    set;
  }
}
