/*
 * Plain data holder for one variable with names, unit, a deleted flag, audit values, five nullable
 * text slots and lVariableOrder. Its integers, bool and DateTime are non-nullable, so they read
 * zero, false or DateTime.MinValue until set; the strings are nullable.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionVariableResult
{
  public int lVariableId
  {
    get;
    set;
  }
  public string? sVariableLongName
  {
    get;
    set;
  }
  public string? sVariableShortName
  {
    get;
    set;
  }
  public int lUnitId
  {
    get;
    set;
  }
  public string? sUnit
  {
    get;
    set;
  }
  public bool bDeleted
  {
    get;
    set;
  }
  public DateTime dtUpdate
  {
    get;
    set;
  }
  public int lUpdateUserId
  {
    get;
    set;
  }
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
  public int lVariableOrder
  {
    get;
    set;
  }
}
