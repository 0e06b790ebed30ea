/*
 * Holds key and name strings plus a group identifier; every string starts null.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class DeletedSamplePointGroupResult
{
  public string sKey
  {
    get;
    set;
  }
  public string Name
  {
    get;
    set;
  }
  public int lGroupId
  {
    get;
    set;
  }
  public string sShortName
  {
    get;
    set;
  }
}
