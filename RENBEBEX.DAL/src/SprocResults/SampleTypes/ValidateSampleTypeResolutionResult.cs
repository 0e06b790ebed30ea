/*
 * Sample type counterpart of the sample point resolution result, except that bDeleted is an int
 * and lStatusId an int?.
 */
namespace RENBEBEX.DAL.SprocResults.SampleTypes;
public class ValidateSampleTypeResolutionResult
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
  public int? lStatusId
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
