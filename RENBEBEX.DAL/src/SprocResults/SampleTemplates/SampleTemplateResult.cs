/*
 * Plain data holder for one record keyed by lDetCodeID, with the sDetCode string. Every other
 * member is nullable, including bDeleted, so a missing flag reads null rather than false.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTemplates;
public class SampleTemplateResult
{
  public int lDetCodeID
  {
    get;
    set;
  }
  public string sDetCode
  {
    get;
    set;
  }
  public int? lVariableID
  {
    get;
    set;
  }
  public int? lSourceID
  {
    get;
    set;
  }
  public bool? bDeleted
  {
    get;
    set;
  }
  public string? sDescription
  {
    get;
    set;
  }
  /// <summary>
  /// A nullable byte: it is either null or a value from 0 to 255.
  /// </summary>
  public byte? lStatusID
  {
    get;
    set;
  }
  public int? lUpdateUserID
  {
    get;
    set;
  }
  public DateTime? dtUpdate
  {
    get;
    set;
  }
  /// <summary>
  /// sUDF1 to sUDF10 are independent nullable strings, with no length or content checks here.
  /// </summary>
  public string? sUDF1
  {
    get;
    set;
  }
  public string? sUDF2
  {
    get;
    set;
  }
  public string? sUDF3
  {
    get;
    set;
  }
  public string? sUDF4
  {
    get;
    set;
  }
  public string? sUDF5
  {
    get;
    set;
  }
  public string? sUDF6
  {
    get;
    set;
  }
  public string? sUDF7
  {
    get;
    set;
  }
  public string? sUDF8
  {
    get;
    set;
  }
  public string? sUDF9
  {
    get;
    set;
  }
  public string? sUDF10
  {
    get;
    set;
  }
}
