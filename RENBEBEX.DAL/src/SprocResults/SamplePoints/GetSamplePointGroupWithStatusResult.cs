/*
 * Holds a group's identifier, names, byte status and site identifier; the status ranges from 0 to
 * 255 and defaults to zero.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class GetSamplePointGroupWithStatusResult
{
  public int lGroupId
  {
    get;
    set;
  }
  public string? sLongName
  {
    get;
    set;
  }
  public string? sShortName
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
