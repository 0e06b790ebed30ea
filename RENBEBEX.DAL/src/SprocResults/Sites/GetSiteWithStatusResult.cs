/*
 * Holds an ID, two names and a non-nullable byte status, which reads 0 when unset.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class GetSiteWithStatusResult
{
    public int lSiteId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public byte lStatusId { get; set; }
}
