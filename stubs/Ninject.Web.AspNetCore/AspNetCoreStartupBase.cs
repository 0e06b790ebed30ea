// Stand-in for the unserved Ninject.Web.AspNetCore package: base of a Startup whose application
// services are built by the Ninject service provider factory.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace Ninject.Web.AspNetCore;

public abstract class AspNetCoreStartupBase : IStartup
{
    private readonly IServiceProviderFactory<NinjectServiceProviderBuilder> _providerFactory;

    protected AspNetCoreStartupBase(IServiceProviderFactory<NinjectServiceProviderBuilder> providerFactory)
    {
        _providerFactory = providerFactory;
    }

    public virtual void ConfigureServices(IServiceCollection services)
    {
        // The request scope and the kernel's bindings that read the request need the accessor.
        services.AddHttpContextAccessor();
    }

    public abstract void Configure(IApplicationBuilder app);

    IServiceProvider IStartup.ConfigureServices(IServiceCollection services)
    {
        ConfigureServices(services);
        return _providerFactory.CreateServiceProvider(_providerFactory.CreateBuilder(services));
    }
}
