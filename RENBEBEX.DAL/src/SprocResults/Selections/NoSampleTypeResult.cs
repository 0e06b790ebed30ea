/*
 * Holds a single sample type identifier, which is zero on a fresh instance.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class NoSampleTypeResult
{
  public int lSampleTypeId
  {
    get;
    set;
  }
}
