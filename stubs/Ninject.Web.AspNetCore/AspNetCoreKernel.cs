// Stand-in for the unserved Ninject.Web.AspNetCore package: the kernel of a web application. What
// it has no binding for is taken from the ASP.NET Core services (the current request's scope when
// there is one), so modules can ask it for IConfiguration, the gateway context and the like.
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Ninject.Modules;

namespace Ninject.Web.AspNetCore;

public class AspNetCoreKernel : KernelBase
{
    private readonly List<string> _pendingLog = new();
    private IServiceProvider _rootServices;
    private IServiceProviderIsService _isService;
    private ILogger _logger;

    public AspNetCoreKernel(INinjectSettings settings, params INinjectModule[] modules) : base(settings, modules)
    {
    }

    /// <summary>
    /// Called once the ASP.NET Core services are built; from then on they fill what the kernel lacks,
    /// and the kernel's log goes to the application's logging.
    /// </summary>
    internal void UseServiceProvider(IServiceProvider rootServices)
    {
        _rootServices = rootServices;
        _isService = rootServices.GetService<IServiceProviderIsService>();
        _logger = rootServices.GetService<ILoggerFactory>()?.CreateLogger("Ninject");
        lock (_pendingLog)
        {
            foreach (var message in _pendingLog)
            {
                _logger?.LogInformation("{Message}", message);
            }
            _pendingLog.Clear();
        }
    }

    protected override bool CanGetFromOutside(Type service)
    {
        return _isService != null && _isService.IsService(service);
    }

    protected override object GetFromOutside(Type service)
    {
        var provider = RequestScope.CurrentContext?.RequestServices ?? _rootServices;
        return provider.GetService(service);
    }

    protected override void OnScopedInstanceCreated(object scope, object instance)
    {
        // Request-scoped instances end with their request.
        if (scope is HttpContext httpContext && instance is IDisposable disposable)
        {
            httpContext.Response.RegisterForDispose(disposable);
        }
    }

    protected override void Log(string message)
    {
        base.Log(message);
        if (_logger != null)
        {
            _logger.LogInformation("{Message}", message);
            return;
        }
        lock (_pendingLog)
        {
            _pendingLog.Add(message);
        }
    }
}
