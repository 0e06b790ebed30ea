/*
 * Three plain settable values; the strings default to null and lSiteGroupId to 0.
 */
namespace RENBEBEX.DAL.Results.Sites
{
    public class DeletedSiteGroupResult
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public int lSiteGroupId { get; set; }
    }
}
