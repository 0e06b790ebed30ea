/*
 * Holds a matched sample type's identifier, name and flags; bDeleted is an int rather than a bool,
 * so any integer value fits.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTypes;
public class CheckSampleTypeNameResult
{
  public int lSampleTypeId
  {
    get;
    set;
  }
  public string sName
  {
    get;
    set;
  }
  public int bDeleted
  {
    get;
    set;
  }
  public int? lStatusID
  {
    get;
    set;
  }
  public bool? bAlias
  {
    get;
    set;
  }
}
