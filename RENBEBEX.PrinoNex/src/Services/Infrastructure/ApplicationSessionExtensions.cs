/*
 * Registers ASP.NET Core session services and adds the session middleware, taking its idle timeout
 * from the "Settings" configuration section. The IServiceCollection overload must run during
 * service registration, because UseSession needs the session store that AddSession registers.
 */
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Domain.Infrastructure.SystemConfiguration;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace RENBEBEX.PrinoNex.Services.Infrastructure;

public static class ApplicationSessionExtensions
{
    public static IServiceCollection ConfigureSession(this IServiceCollection services)
    {
        services.AddSession();

        return services;
    }

    public static IApplicationBuilder ConfigureSession(this IApplicationBuilder builder, IConfiguration configuration)
    {
        IAppSettings appSettings = configuration.GetSection("Settings").Get<AppSettings>();
        // TimeSpan(hours, minutes, seconds) reads the setting as minutes, so a
        // SessionTimeoutInMinutes of 20 gives a 20-minute idle timeout.
        builder.UseSession(new SessionOptions { IdleTimeout = new TimeSpan(0, appSettings.SessionTimeoutInMinutes, 0) });

        return builder;
    }
}
