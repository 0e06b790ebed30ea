/*
 * Sample point counterpart of the group-with-status result: identifier, names, a byte status
 * defaulting to zero, and a site identifier.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class GetSamplePointWithStatusResult
{
  public int lSamplePointId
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
  public byte lStatusId
  {
    get;
    set;
  }
  public int lSiteId
  {
    get;
    set;
  }
}
