using System;

namespace RENBEBEX.BOL.Attributes
{
    /// <summary>
    /// Indicates to the service that this interface should be registered.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class RegisterInServiceAttribute : Attribute
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="RegisterInServiceAttribute"/> class.
        /// </summary>
        public RegisterInServiceAttribute()
        {
        }
    }
}
