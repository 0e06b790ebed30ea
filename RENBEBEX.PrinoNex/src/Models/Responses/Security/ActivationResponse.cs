/*
 * Reports the outcome of an activation as a message, an error flag and a flag for whether to show
 * the key.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    public class ActivationResponse
    {
        // Properties
        public string? Message { get; set; }

        public bool IsError { get; set; }

        public bool ShowKey { get; set; }
    }
}
