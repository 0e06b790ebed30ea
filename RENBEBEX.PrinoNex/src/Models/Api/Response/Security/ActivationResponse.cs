/*
 * Reports the outcome of an activation: a message, an error flag and whether the key should be
 * shown.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ActivationResponse
    {
        public string Message { get; set; }
        public bool IsError { get; set; }
        public bool ShowKey { get; set; }
    }
}
