using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Provides a wrapper that could be transferred into a microservice.  
    /// Provides a resolve policy for the type of object and whether it should be a singleton or factory
    /// (disposed on release).
    /// </summary>
    /// <remarks>There must be a factory prior to accessing services through this interface.</remarks>
    public interface ICreateServices
    {
        /// <summary>
        /// Creates a *Service*.
        /// This is the middle tier of logic that sits between (may be expanded) the Repositoires and the MVC controllers.
        /// </summary>
        /// <typeparam name="T">Interface.  Do not return an instance of a service!</typeparam>
        /// <returns>A new scoped Service from the factory.</returns>
        T Create<T>();

        /// <summary>
        /// Creates a *Service*.
        /// This is the middle tier of logic that sits between (may be expanded) the Repositoires and the MVC controllers.
        /// </summary>
        /// <param name="arguments">The parameters that are passed through to the constructor.</param>
        /// <typeparam name="T">Interface.  Do not return an instance of a service!</typeparam>
        /// <returns>A new scoped Service from the factory.</returns>
        T Create<T>(IDictionary<string, object> arguments);

        /// <summary>
        /// Dispose of service if not a singleton.
        /// </summary>
        /// <param name="instance">Service to dispose if factory scoped.</param>
        void Release(object instance);
    }
}
