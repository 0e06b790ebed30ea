using Microsoft.AspNetCore.Antiforgery;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Requests other than GET, HEAD, OPTIONS and TRACE must carry the antiforgery token (the
/// X-XSRF-TOKEN header or the form field); without a valid one the answer is 401.
/// </summary>
public sealed class XsrfTokenAuthorizationFilterAttribute : Attribute, IAsyncAuthorizationFilter
{
    private readonly IAntiforgery _antiforgery;

    public XsrfTokenAuthorizationFilterAttribute(IAntiforgery antiforgery)
    {
        _antiforgery = antiforgery;
    }

    public async Task OnAuthorizationAsync(AuthorizationFilterContext context)
    {
        string method = context.HttpContext.Request.Method;
        if (HttpMethods.IsGet(method) || HttpMethods.IsHead(method) || HttpMethods.IsOptions(method) || HttpMethods.IsTrace(method))
        {
            return;
        }

        if (!await _antiforgery.IsRequestValidAsync(context.HttpContext).ConfigureAwait(false))
        {
            context.Result = new UnauthorizedResult();
        }
    }
}
