namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Opt-out marker for the current-database and database validation middleware
/// (ApplicationMiddlewareSetupExtensions). applyToApiControllers: false keeps the validation for
/// [ApiController] endpoints.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class IgnoreDatabaseValidationAttribute : Attribute
{
    public IgnoreDatabaseValidationAttribute(bool applyToApiControllers = true)
    {
        ApplyToApiControllers = applyToApiControllers;
    }

    public bool ApplyToApiControllers { get; }
}
