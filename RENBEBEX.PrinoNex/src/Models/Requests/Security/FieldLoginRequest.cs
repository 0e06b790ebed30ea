/*
 * Carries login credentials with a remember flag and a culture; no string has a default.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Security
{
    public class FieldLoginRequest
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public bool RememberMe { get; set; }

        public string Culture { get; set; }
    }
}
