namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Opt-out marker for selection validation.
/// Apply to a controller or action to skip selection-requested-ID checks.
/// </summary>
[AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Method,
    AllowMultiple = false, Inherited = true)]
public sealed class IgnoreSelectionValidationAttribute : Attribute
{
}
