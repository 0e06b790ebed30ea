/*
 * Same single-integer shape as the access-enabled result; Found defaults to zero.
 */
namespace RENBEBEX.DAL.SprocResults.ObjectAccess;
public class CheckObjectAccessResult
{
  public int Found
  {
    get;
    set;
  }
}
