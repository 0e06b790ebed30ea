/*
 * Map configuration switches for graphing and dashboard availability, two satellite toggles, and a
 * string of satellite layers.
 */
namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class MapConfigurationSettings
    {
        public bool HasGraphing { get; set; }
        public bool HasDashboard { get; set; }
        public bool HERESatelliteOn { get; set; }
        public bool SentinelSatelliteOn { get; set; }
        public string SentinelSatelliteLayers { get; set; }
    }
}
