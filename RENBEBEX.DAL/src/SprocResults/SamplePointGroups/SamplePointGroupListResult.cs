/*
 * Holds an integer group identifier and a nullable long name.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePointGroups;
public class SamplePointGroupListResult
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
}
