using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System;

namespace RENBEBEX.BOL.Domain.Attributes.MonitoringSchedules
{
    /// <summary>
    /// Tags a visit record property with the group of properties it is handled with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class RENBEBEXPropertyAttribute : Attribute
    {
        public PropertyGroups PropertyGroup { get; set; }
    }
}
