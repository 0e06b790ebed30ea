/*
 * A set of on/off switches, one per control such as zoom, full screen, settings and images, each
 * false unless set.
 */
namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class ControlConfiguration
    {
        public bool Zoom { get; set; }
        public bool FullScreen { get; set; }
        public bool Settings { get; set; }
        public bool EditImage { get; set; }
        public bool Datapoint { get; set; }
        public bool Images { get; set; }
        public bool ChangeMap { get; set; }
        public bool AddToDashboard { get; set; }
        public bool SentinelMenu { get; set; }
    }
}
