/*
 * Pairs an integer rule identifier with its rule text, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTypes;
public class SampleTypeSpecialRuleResult
{
  public int lSampleTypeSpecialRuleId
  {
    get;
    set;
  }
  public string sSampleTypeSpecialRule
  {
    get;
    set;
  }
}
