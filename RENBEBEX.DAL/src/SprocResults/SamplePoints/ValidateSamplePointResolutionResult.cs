/*
 * Holds a resolved sample point's names and deleted flag; lStatusId and lAliasId are nullable, so
 * null means no value rather than zero.
 */
namespace RENBEBEX.DAL.SprocResults.SamplePoints;
public class ValidateSamplePointResolutionResult
{
  public int lSamplePointId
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
  public byte? lStatusId
  {
    get;
    set;
  }
  public int? lAliasId
  {
    get;
    set;
  }
}
