/*
 * Describes one sample point group with its own names, an optional site id and that site's long
 * and short names, plus the ids of the sample points in the group.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.SamplePoints
{
    public class SamplePointGroupDetailedResponse
    {
        // Properties
        public int Id { get; set; }

        public string? LongName { get; set; }

        public string? ShortName { get; set; }

        public int? SiteId { get; set; }

        /// <summary>
        /// Get-only and starts empty, so a mapper adds ids to this list rather than assigning a new
        /// one.
        /// </summary>
        public ICollection<int> SamplePoints { get; } = [];

        public string? SiteLongName { get; set; }

        public string? SiteShortName { get; set; }
    }
}
