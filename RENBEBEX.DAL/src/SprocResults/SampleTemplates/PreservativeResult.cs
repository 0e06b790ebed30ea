/*
 * Pairs an integer identifier with the sPreservative string, which is null until set.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class PreservativeResult
{
  public int lPreservativeId
  {
    get;
    set;
  }
  public string sPreservative
  {
    get;
    set;
  }
}
