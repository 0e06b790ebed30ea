/*
 * Same shape as the fill result, with sLithCode in place of sFillCode: two integer identifiers,
 * then nullable depths, description, survey date, surveyor, five text slots and a sample point
 * string. Only the identifiers are non-nullable, so they read zero when never assigned.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class GetLithologyResult
{
  public int lLithologyId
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
  public string? sLithCode
  {
    get;
    set;
  }
  public string? sDescription
  {
    get;
    set;
  }
  public DateTime? dtSurvey
  {
    get;
    set;
  }
  public string? sSurveyor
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
  public string? sSamplePoint
  {
    get;
    set;
  }
}
