/*
 * Carries Code, Key and a ShowKey flag; neither string has a default.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class ActivationRequest
    {
        public string Code { get; set; }

        public string Key { get; set; }

        public bool ShowKey { get; set; }
    }
}
