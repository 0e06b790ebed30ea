/*
 * Holds a sample type with its text, rule and sample point links and audit values; dtUpdate is
 * non-nullable, while the rule, point and user identifiers are nullable.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSampleTypeResult
{
  public int lSampleTypeID
  {
    get;
    set;
  }
  public string? sSampleType
  {
    get;
    set;
  }
  public string? sDescription
  {
    get;
    set;
  }
  public string? sReportName
  {
    get;
    set;
  }
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public int? lSampleTypeSpecialRuleID
  {
    get;
    set;
  }
  public int? lSamplePointID
  {
    get;
    set;
  }
  public int? lUpdateUserID
  {
    get;
    set;
  }
}
