// Stand-in for the unserved Ninject.Web.AspNetCore.Hosting package: builds the web host and joins
// the kernel to it.
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Ninject.Web.AspNetCore.Hosting;

public static class AspNetCoreHostConfiguration
{
    /// <summary>
    /// Gives the Startup (an AspNetCoreStartupBase) the kernel's service provider factory; the kernel
    /// must have loaded this assembly's module.
    /// </summary>
    public static IWebHostBuilder UseNinject(this IWebHostBuilder builder, IKernel kernel)
    {
        return builder.ConfigureServices(services =>
            services.AddSingleton(x => kernel.Get<IServiceProviderFactory<NinjectServiceProviderBuilder>>()));
    }
}

public class DefaultWebHostConfiguration
{
    private readonly string[] _args;
    private readonly IWebHostBuilder _builder = new WebHostBuilder();

    public DefaultWebHostConfiguration(string[] args = null)
    {
        _args = args ?? Array.Empty<string>();
    }

    /// <summary>
    /// Kestrel (endpoints from the "Kestrel" settings section), the program's folder as content root,
    /// environment variables and command line as settings, console logging ("Logging" section).
    /// </summary>
    public DefaultWebHostConfiguration ConfigureAll()
    {
        _builder
            .UseContentRoot(AppContext.BaseDirectory)
            .UseKestrel((context, options) => options.Configure(context.Configuration.GetSection("Kestrel"), reloadOnChange: true))
            .ConfigureAppConfiguration((context, configuration) =>
            {
                configuration.AddEnvironmentVariables();
                configuration.AddCommandLine(_args);
            })
            .ConfigureLogging((context, logging) =>
            {
                logging.AddConfiguration(context.Configuration.GetSection("Logging"));
                logging.AddConsole();
            });
        return this;
    }

    public IWebHostBuilder GetBuilder() => _builder;
}
