/*
 * Holds a single integer selection identifier, which is zero until assigned.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;
public class GetTempSelectionForWebLoginResult
{
  public int lTempSelectionID
  {
    get;
    set;
  }
}
