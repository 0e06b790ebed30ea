/*
 * Wraps a Ninject kernel behind ICreateServices, resolving instances with or without named
 * constructor arguments and handing them back to the kernel on release.
 */
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Services;
using Ninject;
using Ninject.Parameters;

namespace RENBEBEX.PrinoNex.Infrastructure.DependencyInjection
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

        public T Create<T>(IDictionary<string, object> arguments)
        {
            var argumentList = new List<IParameter>();
            if (arguments != null)
            {
                // Each key is passed as a ConstructorArgument matched by parameter name; a null
                // dictionary resolves with no extra arguments.
                foreach (string key in arguments.Keys)
                {
                    argumentList.Add(new ConstructorArgument(key, arguments[key]));
                }
            }

            return _kernel.Get<T>(argumentList.ToArray());
        }

        public void Release(object instance)
        {
            // Hands an instance the kernel resolved back to it for deactivation.
            _kernel.Release(instance);
        }
    }
}
