/*
 * Holds one integer, declared as lsamplepointid in all lowercase, which is zero until set.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class SelectionSamplePointResult
{
  public int lsamplepointid
  {
    get;
    set;
  }
}
