/*
 * Adapts a Ninject kernel to ICreateServices. Callers can resolve a type, optionally override
 * constructor parameters by name, and hand instances back to the kernel for release.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using Ninject;
using Ninject.Parameters;

namespace RENBEBEX.MPService
{
    public class NinjectServiceLocator : ICreateServices
    {
        private IKernel _kernel;

        public NinjectServiceLocator(IKernel kernel)
        {
            _kernel = kernel;
        }

        public T Create<T>()
        {
            return _kernel.Get<T>();
        }

        /// <summary>
        /// Each dictionary key becomes a ConstructorArgument matched by parameter name; for example
        /// {"database": db} fills a constructor parameter named database. A null dictionary
        /// resolves with no overrides.
        /// </summary>
        public T Create<T>(IDictionary<string, object> arguments)
        {
            var ninjectParameters = new List<IParameter>();

            if (arguments != null)
            {
                foreach (var argument in arguments.Keys)
                {
                    ninjectParameters.Add(new ConstructorArgument(argument, arguments[argument]));
                }
            }

            return _kernel.Get<T>(ninjectParameters.ToArray());
        }

        /// <summary>
        /// Hands the instance back to the kernel to end Ninject's tracking of it.
        /// </summary>
        public void Release(object instance)
        {
            _kernel.Release(instance);
        }
    }
}
