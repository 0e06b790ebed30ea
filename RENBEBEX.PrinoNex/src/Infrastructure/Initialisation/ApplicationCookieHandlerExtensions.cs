/*
 * Adds inline middleware that, on every request reaching it, writes a CULTURE-TOKEN cookie built
 * from the current thread's culture and UI culture, then calls the next middleware.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationCookieHandlerExtensions
    {
        public static IApplicationBuilder UseCookieHandler(this IApplicationBuilder builder)
        {
            builder.Use(async (context, next) =>
            {
                // The cookie is HttpOnly and expires one year from now, so each request pushes the
                // expiry forward again.
                context.Response.Cookies.Append("CULTURE-TOKEN", CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(Thread.CurrentThread.CurrentCulture, Thread.CurrentThread.CurrentUICulture)), new CookieOptions()
                {
                    Expires = DateTimeOffset.Now.AddYears(1),
                    HttpOnly = true
                });

                // The cookie is appended before the rest of the pipeline runs, while response
                // headers can still be changed.
                await next.Invoke(context).ConfigureAwait(false);
            });

            return builder;
        }
    }
}
