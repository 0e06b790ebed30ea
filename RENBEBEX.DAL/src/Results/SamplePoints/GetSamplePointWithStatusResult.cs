namespace RENBEBEX.DAL.Results.SamplePoints
{
    /// <summary>
    /// Holds a sample point with its status byte, site id and name, and type id, all as fixed
    /// values apart from the three names.
    /// </summary>
    public class GetSamplePointWithStatusResult
    {
        public int lSamplePointId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        /// <summary>
        /// lStatusId is a plain byte, so it always has a value in 0 to 255 and defaults to 0.
        /// </summary>
        public byte lStatusId { get; set; }
        public int lSiteId { get; set; }
        public string? SiteLongName { get; set; }
        public string? SiteShortName { get; set; }
        public int lSamplePointTypeId { get; set; }
    }
}
