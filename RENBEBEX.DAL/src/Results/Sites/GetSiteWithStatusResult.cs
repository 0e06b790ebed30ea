/*
 * Holds a site's id, names and a non-nullable status byte.
 */
namespace RENBEBEX.DAL.Results.Sites
{
    public class GetSiteWithStatusResult
    {
        public int lSiteId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public byte lStatusId { get; set; }
    }
}
