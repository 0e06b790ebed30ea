using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace RENBEBEX.PrinoNex.Utility;

/// <summary>
/// The application's set-up as the views read it (registered in Initialisation/Startup).
/// </summary>
public class ApplicationConfiguration
{
    public ApplicationConfiguration(IOptions<MvcOptions> mvcOptions)
    {
        // Request verification is the antiforgery check XsrfTokenAuthorizationFilterAttribute makes of
        // every request that changes data; it is off only when that filter is not registered.
        DisableRequestVerification = !mvcOptions.Value.Filters.OfType<TypeFilterAttribute>()
            .Any(f => f.ImplementationType == typeof(XsrfTokenAuthorizationFilterAttribute));
    }

    public bool DisableRequestVerification { get; }
}
