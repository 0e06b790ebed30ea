using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Issues the XSRF-TOKEN cookie that client script reads and sends back in the X-XSRF-TOKEN header.
/// </summary>
public sealed class XsrfTokenFilterAttribute : ActionFilterAttribute
{
    private readonly IAntiforgery _antiforgery;

    public XsrfTokenFilterAttribute(IAntiforgery antiforgery)
    {
        _antiforgery = antiforgery;
    }

    public override void OnActionExecuting(ActionExecutingContext context)
    {
        AntiforgeryTokenSet tokens = _antiforgery.GetAndStoreTokens(context.HttpContext);
        // HttpOnly is false so client script can read the token and send it back.
        context.HttpContext.Response.Cookies.Append("XSRF-TOKEN", tokens.RequestToken, new CookieOptions
        {
            Path = "/",
            HttpOnly = false,
            Secure = context.HttpContext.Request.IsHttps
        });
    }
}
