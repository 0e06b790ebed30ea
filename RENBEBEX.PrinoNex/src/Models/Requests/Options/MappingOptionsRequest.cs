namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    /// <summary>
    /// defines the request for saving mapping options
    /// </summary>
    public class MappingOptionsRequest
    {
        /// <summary>
        /// Two independent map display flags.
        /// </summary>
        public bool UseSecondaryCoordinateSystem { get; set; }

        public bool ShowMapTableTrendIndicator { get; set; }
    }
}
