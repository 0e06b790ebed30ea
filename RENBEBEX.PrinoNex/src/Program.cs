/*
 * Builds the Ninject kernel and the web host builder. CreateKernel turns off automatic extension
 * loading, so it loads the modules from the ASP.NET Core hosting assembly explicitly. It then
 * loads the application's interface bindings, and only after both are loaded does it register the
 * kernel with the global service locator and return it.
 */
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.App_Start;
using RENBEBEX.PrinoNex.NinjectModules;
using Ninject;
using Ninject.Modules;
using Ninject.Web.AspNetCore;
using System.Reflection;
using Microsoft.AspNetCore.Hosting;
using Ninject.Web.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.Builder;

namespace RENBEBEX.PrinoNex
{
    public static class Program
    {
        public static IKernel CreateKernel()
        {
            var kernel = new AspNetCoreKernel(new NinjectSettings()
            {
                LoadExtensions = false
            });

            kernel.Load
            (
                new Assembly[]
                {
                    typeof (Ninject.Web.AspNetCore.Hosting.AspNetCoreHostConfiguration).Assembly
                }
            );

            kernel.Load<InterfaceBindingModule>();

            ServiceLocator.SetServiceLocator(new NinjectServiceLocator(kernel));

            return kernel;
        }

        public static IWebHostBuilder CreateWebHostBuilder() => new DefaultWebHostConfiguration().ConfigureAll().GetBuilder();
    }
}
