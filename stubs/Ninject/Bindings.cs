// Stand-in for the unserved Ninject package: bindings, the fluent binding syntax and modules.
using System;
using System.Collections.Generic;
using Ninject.Activation;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Ninject.Planning.Bindings
{
    public interface IBinding
    {
        Type Service { get; }
        Type ImplementationType { get; }
        Func<IContext, object> Method { get; }
        bool HasConstant { get; }
        object Constant { get; }

        /// <summary>Gives the object instances are cached against; null means a new instance each time.</summary>
        Func<IContext, object> ScopeCallback { get; }
    }

    public class Binding : IBinding
    {
        public Binding(Type service)
        {
            Service = service;
        }

        public Type Service { get; }
        public Type ImplementationType { get; set; }
        public Func<IContext, object> Method { get; set; }
        public bool HasConstant { get; set; }
        public object Constant { get; set; }
        public Func<IContext, object> ScopeCallback { get; set; }
    }
}

namespace Ninject.Syntax
{
    public interface IBindingToSyntax<T>
    {
        IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T;
        IBindingWhenInNamedWithOrOnSyntax<T> To(Type implementation);
        IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method);
        IBindingWhenInNamedWithOrOnSyntax<T> ToConstant(T value);
    }

    public interface IBindingInSyntax<T>
    {
        IBinding Binding { get; }
        IBindingNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope);
        IBindingNamedWithOrOnSyntax<T> InSingletonScope();
        IBindingNamedWithOrOnSyntax<T> InTransientScope();
    }

    /// <summary>
    /// This stub gives the interface no members, unlike Ninject's, which offers Named,
    /// WithConstructorArgument, OnActivation and the like, so a binding here cannot carry a name or
    /// its own parameters.
    /// </summary>
    public interface IBindingNamedWithOrOnSyntax<T>
    {
    }

    /// <summary>
    /// Ninject's interface of this name also offers When conditions; in this stub it only joins the
    /// two interfaces, so no binding is conditional.
    /// </summary>
    public interface IBindingWhenInNamedWithOrOnSyntax<T> : IBindingInSyntax<T>, IBindingNamedWithOrOnSyntax<T>
    {
    }

    internal class BindingBuilder<T> : IBindingToSyntax<T>, IBindingWhenInNamedWithOrOnSyntax<T>
    {
        private readonly Binding _binding;

        public BindingBuilder(Binding binding)
        {
            _binding = binding;
        }

        public IBinding Binding => _binding;

        public IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T
        {
            _binding.ImplementationType = typeof(TImplementation);
            return new BindingBuilder<TImplementation>(_binding);
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> To(Type implementation)
        {
            _binding.ImplementationType = implementation;
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method)
        {
            _binding.Method = x => method(x);
            return this;
        }

        public IBindingWhenInNamedWithOrOnSyntax<T> ToConstant(T value)
        {
            _binding.HasConstant = true;
            _binding.Constant = value;
            return this;
        }

        public IBindingNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope)
        {
            // A constant is the same object whatever the scope.
            _binding.ScopeCallback = _binding.HasConstant ? null : scope;
            return this;
        }

        public IBindingNamedWithOrOnSyntax<T> InSingletonScope() => InScope(x => x.Kernel);

        public IBindingNamedWithOrOnSyntax<T> InTransientScope() => InScope(null);
    }
}

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        string Name { get; }
        IKernel Kernel { get; }
        ICollection<IBinding> Bindings { get; }
        void OnLoad(IKernel kernel);
    }

    /// <summary>A set of bindings, registered with the kernel when it loads the module.</summary>
    public abstract class NinjectModule : INinjectModule
    {
        public string Name => GetType().FullName;

        public IKernel Kernel { get; private set; }

        /// <summary>The bindings this module has registered.</summary>
        public ICollection<IBinding> Bindings { get; } = new List<IBinding>();

        public void OnLoad(IKernel kernel)
        {
            Kernel = kernel;
            Load();
        }

        public abstract void Load();

        public IBindingToSyntax<T> Bind<T>()
        {
            return new BindingBuilder<T>(AddBinding(typeof(T)));
        }

        public IBindingToSyntax<object> Bind(Type service)
        {
            return new BindingBuilder<object>(AddBinding(service));
        }

        private Binding AddBinding(Type service)
        {
            var binding = new Binding(service);
            Bindings.Add(binding);
            Kernel.AddBinding(binding);
            return binding;
        }
    }
}
