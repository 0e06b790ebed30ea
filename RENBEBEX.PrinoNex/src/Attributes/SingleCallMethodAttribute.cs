namespace RENBEBEX.BOL.DI;

/// <summary>
/// Marker: the method does its work for a whole batch or request in one call (callers use it once,
/// not per item in a loop).
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class SingleCallMethodAttribute : Attribute
{
}
