namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Marks a controller or action whose requests are authenticated by a bearer token in the
/// Authorization header; UseMiddlewareSetup runs BearerMiddlewareResultHandler for these endpoints.
/// </summary>
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Method,
    AllowMultiple = false, Inherited = true)]
public sealed class BearerAuthorizationAttribute : Attribute
{
}
