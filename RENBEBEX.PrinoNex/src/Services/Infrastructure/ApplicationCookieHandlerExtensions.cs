/*
 * Registers an inline middleware that, on every request, writes the ASP.NET Core culture cookie
 * from the current thread's culture and UI culture, then passes the request on to the rest of the
 * pipeline.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using System;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public static class ApplicationCookieHandlerExtensions
    {
        public static IApplicationBuilder UseCookieHandler(this IApplicationBuilder builder)
        {
            builder.Use(next => async context =>
            {
                var settings = ServiceLocator.Current.Create<ISettings>();

                // The cookie is appended before next runs, while response headers can still be
                // changed. It expires one year after each request, so every visit pushes the
                // expiry forward.
                context.Response.Cookies.Append(
                    CookieRequestCultureProvider.DefaultCookieName,
                    CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(Thread.CurrentThread.CurrentCulture, Thread.CurrentThread.CurrentUICulture)),
                    new CookieOptions { Expires = DateTimeOffset.Now.AddYears(1) }
                );

                await next.Invoke(context).ConfigureAwait(false);
            });

            return builder;
        }
    }
}
