/*
 * Sets up server-side session state kept in an in-process memory cache, so sessions are lost on
 * restart and not shared between servers. The service overload must be called during service
 * registration; the builder overload reads the "Settings" section to set the cookie and idle
 * timeout.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationSessionExtensions
    {
        public static IServiceCollection ConfigureSession(this IServiceCollection services)
        {
            // Adds a default in-memory implementation of IDistributedCache.
            services.AddDistributedMemoryCache();

            // Configure Session.
            services.AddSession();
            // Lets code outside the pipeline reach the current HttpContext and its session.
            services.AddHttpContextAccessor();

            return services;
        }

        public static IApplicationBuilder ConfigureSession(this IApplicationBuilder builder, IConfiguration configuration)
        {
            // If the section is missing, the result is null and UseSession is never added, so
            // later reads of HttpContext.Session throw.
            IAppSettings appSettings = configuration.GetSection("Settings").Get<AppSettings>();
            if (appSettings != null)
            {
                // Cookie is strict same-site, hidden from script, Secure only on HTTPS requests,
                // and essential so it is set even without consent. The idle timeout takes whole
                // minutes; 90 gives 1 hour 30 minutes, since TimeSpan carries extra minutes into
                // hours.
                builder.UseSession(new SessionOptions()
                {
                    Cookie = new CookieBuilder()
                    {
                        Name = "SESSION-TOKEN",
                        SameSite = SameSiteMode.Strict,
                        SecurePolicy = CookieSecurePolicy.SameAsRequest,
                        HttpOnly = true,
                        IsEssential = true
                    },
                    IdleTimeout = new System.TimeSpan(0, appSettings.SessionTimeoutInMinutes, 0)
                });
            }
            return builder;
        }



    }
}
