/*
 * Holds a key, a name, an ID and a short name, plus two nullable doubles, so a missing dLocX or
 * dLocY stays null rather than 0.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class DeletedSiteResult
{
    public string sKey { get; set; }
    public string Name { get; set; }
    public int lSiteId { get; set; }
    public string sShortName { get; set; }
    public double? dLocX { get; set; }
    public double? dLocY { get; set; }
}
