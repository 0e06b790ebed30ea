/*
 * Links a suite identifier to lDetCodeId with long and short names, both null until set.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class SampleTemplateVariableSuiteResult
{
  public int lSuiteId
  {
    get;
    set;
  }
  public int lDetCodeId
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
}
