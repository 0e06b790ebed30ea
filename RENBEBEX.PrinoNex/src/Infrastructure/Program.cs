/*
 * Starts the web application with Ninject as its dependency container. Main builds the kernel
 * first, then hands it to the host builder before the Startup class configures the app.
 * CreateKernel also registers the kernel as the global service locator, which the page parameter
 * helper uses to resolve services.
 */
using RENBEBEX.BOL.Interfaces.Services;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.PrinoNex.Infrastructure.DependencyInjection;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Ninject;
using Ninject.Modules;
using Ninject.Web.AspNetCore;
using Ninject.Web.AspNetCore.Hosting;

namespace RENBEBEX.PrinoNex.Infrastructure;

public static class Program
{
    /// <summary>
    /// Run blocks until the host shuts down.
    /// </summary>
    public static void Main(string[] args)
    {
        IKernel kernel = CreateKernel();
        CreateWebHostBuilder()
            .UseNinject(kernel)
            .UseStartup<Initialisation.Startup>()
            .Build()
            .Run();
    }

    public static IKernel CreateKernel()
    {
        // With extension loading off, Ninject does not scan for extension assemblies; the modules
        // are loaded explicitly below.
        NinjectSettings settings = new()
        {
            LoadExtensions = false
        };

        IKernel kernel = new AspNetCoreKernel(settings);
        kernel.Load(typeof(AspNetCoreHostConfiguration).Assembly);
        kernel.Load<InterfaceBindingModule>();

        ICreateServices serviceLocator = new NinjectServiceLocator(kernel);
        ServiceLocator.SetServiceLocator(serviceLocator);

        return kernel;
    }

    public static IWebHostBuilder CreateWebHostBuilder()
    {
        // appsettings.json must exist, while the development file is optional. Because it is added
        // later, the development file overrides matching keys, and both reload when changed on
        // disk.
        return new DefaultWebHostConfiguration(null)
            .ConfigureAll()
            .GetBuilder()
            .ConfigureAppConfiguration((c) =>
            {
                c.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);
                c.AddJsonFile($"appsettings.development.json", optional: true, reloadOnChange: true);
            });
    }
}
