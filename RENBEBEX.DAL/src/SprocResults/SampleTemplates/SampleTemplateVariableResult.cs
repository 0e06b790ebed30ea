/*
 * Links a variable identifier to lDetCodeID with names, unit text and an integer iVariableTypeId;
 * each integer is zero until set.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class SampleTemplateVariableResult
{
  public int lVariableID
  {
    get;
    set;
  }
  public int lDetCodeID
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
  public string sUnit
  {
    get;
    set;
  }
  public int iVariableTypeId
  {
    get;
    set;
  }
}
