namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Marks a controller or action whose AJAX requests (X-Requested-With: XMLHttpRequest) are answered
/// with the URL to load instead of the page; UseMiddlewareSetup runs
/// RedirectAjaxMiddlewareResultHandler for these endpoints.
/// </summary>
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Method,
    AllowMultiple = false, Inherited = true)]
public sealed class RedirectAjaxAttribute : Attribute
{
}
