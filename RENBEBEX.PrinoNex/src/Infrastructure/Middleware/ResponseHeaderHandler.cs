#nullable enable
using System.Globalization;
using System.Text;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    /// <summary>
    /// Generates a 'nonce' per request and includes it in the Content Security Policy header. It also needs to 
    /// be included in any javascript on cshtml pages on that request. To achieve this, the following code does the following for each request:
    /// 
    /// 1. Generate a nonce and put it in HttpContext.Items["REQUEST-NONCE"] for javascript and styles on that cshtml page.
    /// 2. Add the nonce to the Content Security Policy Header.
    /// 
    /// </summary>
    public class ResponseHeaderHandler
    {
        private readonly RequestDelegate _next;
        
        public ResponseHeaderHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            // Replaces the server header so the server software is not named.
            context.Response.Headers.Server = "Unknown";

            //This code generates a nonce, stores it in the request items and adds the nonce to the Content Security Policy header
            string nonce = Guid.NewGuid().ToString() + Guid.NewGuid().ToString();
            nonce = nonce.Replace("-", string.Empty);
            context.Items["REQUEST-NONCE"] = nonce;

            StringBuilder contentSecurityPolicy = new();
            contentSecurityPolicy.Append("default-src 'none';");
            contentSecurityPolicy.AppendFormat(CultureInfo.InvariantCulture, "script-src 'self' 'nonce-{0}';", nonce);

            // The Elmah error pages are the only paths allowed inline styles without a nonce.
            // Matching on the path is exact.
            if ((context.Request.Path == "/Elmah/Errors") || (context.Request.Path == "/Elmah"))
            {
                contentSecurityPolicy.Append("style-src 'self' 'unsafe-inline';");
            }
            else
            {
                contentSecurityPolicy.AppendFormat(CultureInfo.InvariantCulture, "style-src 'self' 'nonce-{0}';", nonce);
            }

            contentSecurityPolicy.Append("frame-ancestors 'none';");
            contentSecurityPolicy.Append("form-action 'self';");
            contentSecurityPolicy.Append("object-src 'self';");
            contentSecurityPolicy.Append("base-uri 'self';");
            contentSecurityPolicy.Append("font-src 'self' data:;");
            contentSecurityPolicy.Append("manifest-src 'self';");
            contentSecurityPolicy.Append("img-src 'self' blob: data: https://maps.hereapi.com https://tile.openstreetmap.org https://*.tile.openstreetmap.org https://services.sentinel-hub.com; ");
            contentSecurityPolicy.Append("connect-src 'self' https://news.vendor.example https://maps.hereapi.com https://tile.openstreetmap.org https://*.tile.openstreetmap.org https://services.sentinel-hub.com; ");

            // Headers are set before _next so they are in place before any response body starts.
            context.Response.Headers.ContentSecurityPolicy = contentSecurityPolicy.ToString();

            await _next.Invoke(context).ConfigureAwait(false);
        }
    }
}
