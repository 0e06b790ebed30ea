/*
 * Holds a matched record's identifiers, names and flags; lStatusID and bAlias are nullable, so a
 * missing value differs from zero or false.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class CheckSamplePointNameResult
{
  public int lSamplePointID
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
  public bool bDeleted
  {
    get;
    set;
  }
  public byte? lStatusID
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
