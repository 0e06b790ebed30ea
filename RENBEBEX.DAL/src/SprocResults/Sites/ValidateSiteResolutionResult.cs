/*
 * Holds a site ID, its names and a deleted flag, with a nullable status and a nullable lAliasId
 * that stays null when not set.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class ValidateSiteResolutionResult
{
    public int lSiteId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusId { get; set; }
    public int? lAliasId { get; set; }
}
