/*
 * Holds an ID, three name strings and two nullable doubles; sSite is a separate value alongside
 * sLongName and sShortName.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class GetSiteListResult
{
    public int lSiteId { get; set; }
    public string sSite { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public double? dLocX { get; set; }
    public double? dLocY { get; set; }
}
