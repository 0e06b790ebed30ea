/*
 * Holds key, name and identifier values; the two coordinates are nullable doubles, so a missing
 * location stays null rather than becoming zero.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class DeletedSamplePointResult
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
}
