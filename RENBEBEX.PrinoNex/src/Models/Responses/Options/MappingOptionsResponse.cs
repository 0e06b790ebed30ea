/*
 * Holds two mapping flags: secondary coordinate system and the map table trend indicator.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class MappingOptionsResponse
    {
        public bool UseSecondaryCoordinateSystem { get; set; }
        public bool ShowMapTableTrendIndicator { get; set; }
    }
}
