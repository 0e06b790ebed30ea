/*
 * Pairs an integer sample identifier with its sSampleRef string, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.SampleRef;
public class SampleRefResult
{
  public int lSampleId
  {
    get;
    set;
  }
  public string sSampleRef
  {
    get;
    set;
  }
}
