/*
 * Extends MapArea with an optional site id and the site and sample point names.
 */
namespace RENBEBEX.BOL.Domain.Mapping
{
	public class MapAreaSelection : MapArea
	{
		public int? SiteId { get; set; }

		public string? SamplePointName { get; set; }

		public string? SiteName { get; set; }
	}
}
