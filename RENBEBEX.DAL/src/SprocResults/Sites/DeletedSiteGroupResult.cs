/*
 * Holds a key string, a Name and an int group ID, with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class DeletedSiteGroupResult
{
    public string sKey { get; set; }
    public string Name { get; set; }
    public int lSiteGroupId { get; set; }
}
