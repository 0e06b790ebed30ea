/*
 * Holds a site id with its long and short names; both strings may be null.
 */
namespace RENBEBEX.DAL.Results.Sites
{
    public class usp_Lists_SitesForUser_Result
    {
        public int lSiteID { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
    }
}
