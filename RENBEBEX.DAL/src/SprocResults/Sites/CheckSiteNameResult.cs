/*
 * Holds a site ID, two names and flags; bDeleted is a non-nullable bool, while lStatusID and
 * bAlias may be null.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class CheckSiteNameResult
{
    public int lSiteID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusID { get; set; }
    public bool? bAlias { get; set; }
}
