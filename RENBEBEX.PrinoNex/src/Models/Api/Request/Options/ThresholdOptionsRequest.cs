/*
 * Single threshold display switch; false unless supplied.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class ThresholdOptionsRequest
    {
        public bool ShowAction { get; set; }
    }
}
