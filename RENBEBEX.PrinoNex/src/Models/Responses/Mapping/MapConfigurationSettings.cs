/*
 * Holds flags for graphing, dashboard and two satellite layers, with an optional layers string.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping
{
    public class MapConfigurationSettings
    {
        public bool HasGraphing { get; set; }
        public bool HasDashboard { get; set; }
        public bool HERESatelliteOn { get; set; }
        public bool SentinelSatelliteOn { get; set; }
        /// <summary>
        /// Nullable and separate from SentinelSatelliteOn; nothing here ties them.
        /// </summary>
        public string? SentinelSatelliteLayers { get; set; }
    }
}
