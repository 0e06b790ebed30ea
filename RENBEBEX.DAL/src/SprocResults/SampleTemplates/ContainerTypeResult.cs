/*
 * Holds a container identifier and three strings; sVolume is text, not a number, so no numeric
 * range is enforced here.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class ContainerTypeResult
{
  public int lContainerTypeId
  {
    get;
    set;
  }
  public string sContainerType
  {
    get;
    set;
  }
  public string sLabel
  {
    get;
    set;
  }
  public string sVolume
  {
    get;
    set;
  }
}
