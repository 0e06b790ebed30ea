/*
 * Issues antiforgery tokens on every result produced by the class it decorates. It first stores
 * the cookie token through IAntiforgery, then copies the request token into a second cookie named
 * by ConfigurationSettings.XSRFCookie. That cookie is not HttpOnly, so client script can read it,
 * and SameSite Strict keeps it to same-site requests.
 */
using RENBEBEX.MPService.Domain.Configuration;
using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.MPService.Infrastructure.Filters
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class XSRFTokenFilterAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuting(ResultExecutingContext context)
        {
            IAntiforgery antiforgery = context.HttpContext.RequestServices.GetService<IAntiforgery>()!;
            antiforgery!.SetCookieTokenAndHeader(context.HttpContext);
            AntiforgeryTokenSet tokens = antiforgery.GetTokens(context.HttpContext);
            if (!string.IsNullOrEmpty(tokens.RequestToken))
            {
                context.HttpContext.Response.Cookies.Append(ConfigurationSettings.XSRFCookie, tokens.RequestToken, new CookieOptions
                {
                    HttpOnly = false,
                    SameSite = SameSiteMode.Strict,
                    Secure = false
                });
            }
        }
    }
}
