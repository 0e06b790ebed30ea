/*
 * Holds a sample point group with its status, owning site id and the site's two names.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class GetSamplePointGroupWithStatusResult
    {
        public int lGroupId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        /// <summary>
        /// lStatusId is a non-nullable byte (0 to 255) and defaults to 0.
        /// </summary>
        public byte lStatusId { get; set; }
        public int lSiteId { get; set; }
        /// <summary>
        /// The member ids arrive as one string and are not split here.
        /// </summary>
        public string? sSamplePointIds { get; set; }
        public string? SiteLongName { get; set; }
        public string? SiteShortName { get; set; }
    }
}
