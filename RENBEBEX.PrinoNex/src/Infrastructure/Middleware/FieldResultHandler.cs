/*
 * Serves the field app's index.html as the whole response and does not call the next middleware.
 * The file is read from wwwroot\field under the content root on each request. It is sent as
 * text/html with a Content-Security-Policy header that allows only the listed sources.
 */
using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

using System.Text;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

public class FieldResultHandler
{
    private readonly RequestDelegate _next;

    public FieldResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext context)
    {
        var file = string.Empty;
        var hostEnvironment = context.RequestServices.GetService<IHostEnvironment>();

        if (hostEnvironment is not null)
        {
            var path = Path.Combine(hostEnvironment.ContentRootPath, "wwwroot\\field\\index.html");

            // If the host environment or the file is missing, the response is still sent with the
            // same headers but an empty body.
            if (File.Exists(path))
            {
                file = File.ReadAllText(path);
            }
        }

        // Each directive ends with ';', so the appended strings join into one header value.
        // default-src 'none' blocks any resource type that is not listed here.
        var sb = new StringBuilder();
        sb.Append("default-src 'none';");
        sb.Append("script-src 'self';");
        sb.Append("style-src 'self' 'unsafe-inline';");
        sb.Append("font-src 'self' data:;");
        sb.Append("manifest-src 'self';");
        sb.Append("frame-ancestors 'none';");
        sb.Append("form-action 'self';");
        sb.Append("object-src 'self';");
        sb.Append("base-uri 'self';");
        sb.Append("img-src 'self' blob: data: https://maps.hereapi.com https://tile.openstreetmap.org https://*.tile.openstreetmap.org https://services.sentinel-hub.com; ");
        sb.Append("connect-src 'self' https://news.vendor.example https://maps.hereapi.com https://tile.openstreetmap.org https://*.tile.openstreetmap.org https://services.sentinel-hub.com; ");

        // Headers are set before WriteAsync, because they cannot be changed once the response body
        // has started.
        context.Response.Headers.ContentSecurityPolicy = sb.ToString();
        context.Response.Headers.ContentType = new Microsoft.Extensions.Primitives.StringValues("text/html");

        await context.Response.WriteAsync(file).ConfigureAwait(false);
    }
}
