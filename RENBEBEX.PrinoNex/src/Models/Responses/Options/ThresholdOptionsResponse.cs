/*
 * Holds a single flag for showing the threshold action.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class ThresholdOptionsResponse
    {
        public bool ShowAction { get; set; }
    }
}
