/*
 * Two map display switches, both false unless configuration sets them.
 */
namespace RENBEBEX.BOL.Domain.Options
{
    public class MappingOptions
    {
        public bool UseSecondaryCoordinateSystem { get; set; }

        public bool ShowMapTableTrendIndicator { get; set; }
    }
}
