/*
 * Appends response cookies with a fixed policy: SameSite Strict, marked essential, Secure whenever
 * app settings enable SSL, and HttpOnly as the caller chooses.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using System.Linq;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class CookieService : ICookieService
    {
        private readonly IAppSettings _appSettings;

        public CookieService(IAppSettings appSettings)
        {
            _appSettings = appSettings;
        }

        public void SetCookie(IResponseCookies responseCookies, string name, string value, bool httpOnly)
        {
            // IsEssential lets the cookie through consent policies that block non-essential
            // cookies. Strict stops browsers from sending it on cross-site requests.
            var options = new CookieOptions
            {
                HttpOnly = httpOnly,
                Secure = _appSettings.EnableSSL,
                SameSite = SameSiteMode.Strict,
                IsEssential = true
            };
            responseCookies.Append(name, value, options);
        }
    }
}
