// Stand-in for the unserved Ninject.Web.AspNetCore package: the service provider ASP.NET Core uses.
// A service the kernel has a binding for comes from the kernel; everything else from the services
// registered with Microsoft.Extensions.DependencyInjection, in the same scope.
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
        // Controllers are created by the kernel, so their constructor and [Inject] properties are filled from it.
        _services.Replace(ServiceDescriptor.Singleton<IControllerActivator, NinjectControllerActivator>());

        var rootServices = _services.BuildServiceProvider();
        (_kernel as AspNetCoreKernel)?.UseServiceProvider(rootServices);
        return new NinjectServiceProvider(_kernel, rootServices, rootServices);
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

internal sealed class NinjectServiceProvider : IServiceProvider, IKeyedServiceProvider, IServiceScopeFactory, IServiceScope, IServiceProviderIsService, IAsyncDisposable
{
    private readonly IKernel _kernel;
    private readonly IDisposable _owned;

    public NinjectServiceProvider(IKernel kernel, IServiceProvider inner, IDisposable owned)
    {
        _kernel = kernel;
        Inner = inner;
        _owned = owned;
    }

    /// <summary>The Microsoft.Extensions.DependencyInjection provider of this scope.</summary>
    public IServiceProvider Inner { get; }

    public IServiceProvider ServiceProvider => this;

    public object GetService(Type serviceType)
    {
        if (serviceType == typeof(IServiceProvider) || serviceType == typeof(IServiceScopeFactory)
            || serviceType == typeof(IServiceProviderIsService) || serviceType == typeof(IKeyedServiceProvider))
        {
            return this;
        }
        return _kernel.GetBindings(serviceType).Any() ? _kernel.Get(serviceType) : Inner.GetService(serviceType);
    }

    public object GetKeyedService(Type serviceType, object serviceKey) => ((IKeyedServiceProvider)Inner).GetKeyedService(serviceType, serviceKey);

    public object GetRequiredKeyedService(Type serviceType, object serviceKey) => ((IKeyedServiceProvider)Inner).GetRequiredKeyedService(serviceType, serviceKey);

    public IServiceScope CreateScope()
    {
        var scope = Inner.GetRequiredService<IServiceScopeFactory>().CreateScope();
        return new NinjectServiceProvider(_kernel, scope.ServiceProvider, scope);
    }

    public bool IsService(Type serviceType)
    {
        return _kernel.GetBindings(serviceType).Any() || (Inner.GetService<IServiceProviderIsService>()?.IsService(serviceType) ?? false);
    }

    public void Dispose() => _owned?.Dispose();

    public ValueTask DisposeAsync()
    {
        if (_owned is IAsyncDisposable asyncDisposable)
        {
            return asyncDisposable.DisposeAsync();
        }
        Dispose();
        return ValueTask.CompletedTask;
    }
}
