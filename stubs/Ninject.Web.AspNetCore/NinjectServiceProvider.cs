// Stand-in for the unserved Ninject.Web.AspNetCore package: builds the service provider ASP.NET Core
// uses. Each service the kernel has a binding for is registered with
// Microsoft.Extensions.DependencyInjection as a call to the kernel, so framework and kernel services
// can depend on each other; the kernel takes what it has no binding for from that provider.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Ninject.Modules;

namespace Ninject.Web.AspNetCore;

public class NinjectServiceProviderBuilder
{
    private readonly IKernel _kernel;
    private readonly IServiceCollection _services;

    public NinjectServiceProviderBuilder(IKernel kernel, IServiceCollection services)
    {
        _kernel = kernel;
        _services = services;
    }

    public IServiceProvider Build()
    {
        _services.TryAddSingleton(_kernel);
        var kernel = (KernelBase)_kernel;
        // Services registered by type whose class has [Inject] properties get them filled by the kernel.
        for (int i = 0; i < _services.Count; i++)
        {
            ServiceDescriptor descriptor = _services[i];
            Type type = descriptor.IsKeyedService ? null : descriptor.ImplementationType;
            if (type != null && !type.ContainsGenericParameters && type.GetProperties().Any(x => x.IsDefined(typeof(InjectAttribute), true)))
            {
                _services[i] = ServiceDescriptor.Describe(descriptor.ServiceType, x =>
                {
                    object instance = ActivatorUtilities.CreateInstance(x, type);
                    kernel.Inject(instance);
                    return instance;
                }, descriptor.Lifetime);
            }
        }
        // The kernel applies its own scopes, so the registration itself is transient; a kernel
        // binding takes precedence over a registration of the same service made earlier.
        foreach (var service in kernel.GetBoundServices().Where(x => !x.ContainsGenericParameters))
        {
            _services.AddTransient(service, x => _kernel.Get(service));
        }
        // Controllers are created by the kernel, so their constructor and [Inject] properties are filled from it.
        _services.Replace(ServiceDescriptor.Singleton<IControllerActivator, NinjectControllerActivator>());

        var services = _services.BuildServiceProvider();
        (_kernel as AspNetCoreKernel)?.UseServiceProvider(services);
        return services;
    }
}

public class NinjectServiceProviderFactory : IServiceProviderFactory<NinjectServiceProviderBuilder>
{
    private readonly IKernel _kernel;

    public NinjectServiceProviderFactory(IKernel kernel)
    {
        _kernel = kernel;
    }

    public NinjectServiceProviderBuilder CreateBuilder(IServiceCollection services) => new(_kernel, services);

    public IServiceProvider CreateServiceProvider(NinjectServiceProviderBuilder containerBuilder) => containerBuilder.Build();
}

/// <summary>Loaded with this assembly: binds what the web host asks the kernel for.</summary>
public class AspNetCoreApplicationModule : NinjectModule
{
    public override void Load()
    {
        Bind<IServiceProviderFactory<NinjectServiceProviderBuilder>>().To<NinjectServiceProviderFactory>().InSingletonScope();
    }
}

internal sealed class NinjectControllerActivator : IControllerActivator
{
    private readonly IKernel _kernel;

    public NinjectControllerActivator(IKernel kernel)
    {
        _kernel = kernel;
    }

    public object Create(ControllerContext context) => _kernel.Get(context.ActionDescriptor.ControllerTypeInfo.AsType());

    public void Release(ControllerContext context, object controller) => (controller as IDisposable)?.Dispose();
}
