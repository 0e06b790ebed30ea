// Stand-in for the unserved Ninject package: activation context and parameters.
using System;
using System.Collections.Generic;
using Ninject.Activation;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject.Parameters
{
    public interface IParameter
    {
        string Name { get; }
        /// <summary>
        /// Ninject's version also takes the target and adds ShouldInherit; this stub has neither.
        /// </summary>
        object GetValue(IContext context);
    }

    /// <summary>Supplies the value of the constructor parameter with this name.</summary>
    public class ConstructorArgument : IParameter
    {
        private readonly Func<IContext, object> _valueCallback;

        public ConstructorArgument(string name, object value)
        {
            Name = name;
            _valueCallback = x => value;
        }

        public string Name { get; }

        public object GetValue(IContext context) => _valueCallback(context);
    }
}

namespace Ninject.Activation
{
    public interface IContext
    {
        IKernel Kernel { get; }
    }

    internal class Context : IContext
    {
        public Context(KernelBase kernel, IBinding binding, Type service, IParameter[] parameters, Context parent)
        {
            Kernel = kernel;
            Binding = binding;
            Service = service;
            Parameters = parameters;
            Parent = parent;
        }

        public IKernel Kernel { get; }
        public IBinding Binding { get; }
        public Type Service { get; }
        public ICollection<IParameter> Parameters { get; }
        public Context Parent { get; }
    }
}
