/*
 * Holds an integer key and three nullable strings, so each text value may be absent.
 */
namespace RENBEBEX.DAL.SprocResults.Options;
public class OptionsResult
{
  public int lOptionsId
  {
    get;
    set;
  }
  public string? sDefault
  {
    get;
    set;
  }
  public string? sLocal
  {
    get;
    set;
  }
  public string? sPlural
  {
    get;
    set;
  }
}
