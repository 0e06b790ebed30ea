/*
 * Holds the single ShowAction switch, false on a new instance.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ThresholdOptionsRequest
    {
        public bool ShowAction { get; set; }
    }
}
