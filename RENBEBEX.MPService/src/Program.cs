/*
 * Starts the web host by layering JSON configuration, validating it into a settings object and,
 * only when that succeeds, configuring Kestrel, registering services through Startup and running
 * until shutdown. The start time is taken first so uptime counts from process start, and NLog is
 * flushed in the finally block however Main exits.
 */
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Infrastructure;
using RENBEBEX.MPService.Interfaces.Services.Configuration;
using RENBEBEX.MPService.Services.Configuration;

using Microsoft.AspNetCore.Server.Kestrel.Core;

using NLog;
using NLog.Web;

using System.Diagnostics.CodeAnalysis;



namespace RENBEBEX.MPService
{
    [ExcludeFromCodeCoverage]
    internal static class Program
    {
        public static void Main(string[] args)
        {
            var startDate = DateTime.UtcNow;
            try
            {
                var builder = WebApplication.CreateBuilder(args);

                // appsettings.json is required and reloaded on change, the development file is
                // optional, and the file at ConfigFileFullPath is optional, reloaded and added
                // last, so its values override the others.
                builder.Configuration.AddJsonFile("./appsettings.json", false, true)
                           .AddJsonFile("./appsettings.development.json", true)
                           .AddJsonFile(ConfigurationSettings.ConfigFileFullPath, true, true);

                var settings = SettingsValidator.Load(builder.Configuration);
                // A null result leaves Main without starting the host, though the finally block
                // still shuts logging down.
                if (settings != null)
                {
                    builder.WebHost.UseUrls([.. settings.Urls]);
                    builder.WebHost.UseKestrel(o => o.AddServerHeader = false);

                    var startup = new Startup();

                    // Configuration
                    builder.Services.AddSingleton<IUptimeService>((x) => new UptimeService(startDate));
                    // Secrets are loaded into the shared settings instance when this singleton is
                    // first resolved, not when it is registered.
                    builder.Services.AddSingleton((x) =>
                    {
                        var configurationSettingsService = x.GetService<IConfigurationSettingService>();
                        configurationSettingsService.LoadSecrets(settings);
                        return settings;
                    });

                    startup.ConfigureServices(builder.Services);

                    builder.Logging.ClearProviders();
                    builder.Host.UseNLog();

                    var app = builder.Build();
                    startup.Configure(app, settings);

                    app.Run();
                }
            }
            finally
            {
                LogManager.Shutdown();
            }
        }
    }
}
