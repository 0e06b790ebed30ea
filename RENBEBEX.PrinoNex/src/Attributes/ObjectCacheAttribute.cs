using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Marks an endpoint whose response may be answered 304 by ObjectCacheMiddlewareResultHandler: the
/// last-modified date of ObjectType (of the object whose id is in the route value
/// ObjectIdParameterName, or of the whole type when that is empty).
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class ObjectCacheAttribute : Attribute
{
    public ObjectType ObjectType { get; set; }

    public string ObjectIdParameterName { get; set; }
}
