/*
 * Settable values with no behaviour. dtUpdate is a non-nullable DateTime, so it reads
 * DateTime.MinValue if never set. lStatusId and lContactId are nullable, and the five sUDF strings
 * may be null.
 */
namespace RENBEBEX.DAL.SprocResults.Sites;

public class GetSiteGroupResult
{
    public int lSiteGroupId { get; set; }
    public string sSiteGroup { get; set; }
    public DateTime dtUpdate { get; set; }
    public int lUpdateUserId { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusId { get; set; }
    public int? lContactId { get; set; }
    public string sUDF1 { get; set; }
    public string sUDF2 { get; set; }
    public string sUDF3 { get; set; }
    public string sUDF4 { get; set; }
    public string sUDF5 { get; set; }
}
