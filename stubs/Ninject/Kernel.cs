// Stand-in for the unserved Ninject package: a small working container with only the members this
// repository calls (modules, Bind/To/ToMethod/ToConstant, scopes, constructor and [Inject] property
// injection, ConstructorArgument, implicit self-binding of concrete classes).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject
{
    public interface INinjectSettings
    {
    }

    public class NinjectSettings : INinjectSettings
    {
        /// <summary>Kept for the callers; this stand-in has no extensions to load.</summary>
        public bool LoadExtensions { get; set; } = true;
    }

    /// <summary>Marks the constructor to use, or a property to fill after construction.</summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class InjectAttribute : Attribute
    {
    }

    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message) { }
        public ActivationException(string message, Exception inner) : base(message, inner) { }
    }

    public interface IKernel : IServiceProvider, IDisposable
    {
        void Load(params INinjectModule[] modules);
        void Load(params Assembly[] assemblies);
        void Load<TModule>() where TModule : INinjectModule, new();
        void AddBinding(IBinding binding);
        T Get<T>(params IParameter[] parameters);
        object Get(Type service, params IParameter[] parameters);
        bool Release(object instance);
    }

    public abstract class KernelBase : IKernel
    {
        private readonly object _bindingLock = new object();
        private readonly Dictionary<Type, List<IBinding>> _bindings = new Dictionary<Type, List<IBinding>>();
        private readonly ConcurrentDictionary<Type, IBinding> _implicitBindings = new ConcurrentDictionary<Type, IBinding>();
        private readonly ConditionalWeakTable<object, Dictionary<IBinding, object>> _scopes = new ConditionalWeakTable<object, Dictionary<IBinding, object>>();
        private readonly ConditionalWeakTable<object, object> _activated = new ConditionalWeakTable<object, object>();
        private readonly List<INinjectModule> _modules = new List<INinjectModule>();

        /// <summary>
        /// This stub ignores the settings argument, unlike Ninject, whose kernel keeps it and
        /// exposes it as its Settings.
        /// </summary>
        protected KernelBase(INinjectSettings settings, params INinjectModule[] modules)
        {
            Load(modules ?? new INinjectModule[0]);
        }

        public void Load(params INinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                // This stub loads a module again even when one with the same Name is already
                // loaded, unlike Ninject, which throws when a second module with that name is
                // loaded.
                module.OnLoad(this);
                _modules.Add(module);

                // Reports where the bound implementations come from, so an assembly scan done by a
                // module is visible in the log.
                var fromAssemblies = module.Bindings
                    .Where(x => x.ImplementationType != null)
                    .GroupBy(x => x.ImplementationType.Assembly.GetName().Name)
                    .Select(x => x.Key + " (" + x.Count() + ")");
                Log("Ninject: loaded module " + module.GetType().FullName + " with " + module.Bindings.Count + " bindings"
                    + (fromAssemblies.Any() ? "; implementations from " + string.Join(", ", fromAssemblies) : string.Empty));
            }
        }

        public void Load(params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                var modules = assembly.GetExportedTypes()
                    .Where(x => typeof(INinjectModule).IsAssignableFrom(x) && x.IsClass && !x.IsAbstract && x.GetConstructor(Type.EmptyTypes) != null)
                    .Select(x => (INinjectModule)Activator.CreateInstance(x))
                    .ToArray();
                Log("Ninject: scanned assembly " + assembly.GetName().Name + " for modules, found " + modules.Length);
                Load(modules);
            }
        }

        public void Load<TModule>() where TModule : INinjectModule, new()
        {
            Load(new TModule());
        }

        public void AddBinding(IBinding binding)
        {
            lock (_bindingLock)
            {
                if (!_bindings.TryGetValue(binding.Service, out var list))
                {
                    list = new List<IBinding>();
                    _bindings.Add(binding.Service, list);
                }
                list.Add(binding);
            }
        }

        public IEnumerable<IBinding> GetBindings(Type service)
        {
            lock (_bindingLock)
            {
                return _bindings.TryGetValue(service, out var list) ? list.ToArray() : new IBinding[0];
            }
        }

        /// <summary>The services that have explicit bindings.</summary>
        public IEnumerable<Type> GetBoundServices()
        {
            lock (_bindingLock)
            {
                return _bindings.Keys.ToArray();
            }
        }

        public T Get<T>(params IParameter[] parameters)
        {
            return (T)Get(typeof(T), parameters);
        }

        public object Get(Type service, params IParameter[] parameters)
        {
            return Resolve(service, parameters ?? new IParameter[0], null);
        }

        public object GetService(Type serviceType)
        {
            return Get(serviceType);
        }

        /// <summary>Fills the [Inject] properties of an instance created elsewhere.</summary>
        public void Inject(object instance, params IParameter[] parameters)
        {
            if (MarkActivated(instance))
            {
                InjectProperties(instance, new Context(this, null, instance.GetType(), parameters ?? new IParameter[0], null));
            }
        }

        /// <summary>
        /// This stub looks only in the cache kept against the kernel itself, so only
        /// singleton-scoped instances can be released; Ninject's Release searches its whole cache,
        /// whatever the scope.
        /// </summary>
        public bool Release(object instance)
        {
            // Only instances held by a scope are tracked; transient ones are the caller's.
            if (instance == null || !_scopes.TryGetValue(this, out var singletons))
            {
                return false;
            }
            lock (singletons)
            {
                var entry = singletons.FirstOrDefault(x => ReferenceEquals(x.Value, instance));
                if (entry.Key == null)
                {
                    return false;
                }
                singletons.Remove(entry.Key);
            }
            (instance as IDisposable)?.Dispose();
            return true;
        }

        public virtual void Dispose()
        {
            if (_scopes.TryGetValue(this, out var singletons))
            {
                List<object> instances;
                lock (singletons)
                {
                    instances = singletons.Values.ToList();
                    singletons.Clear();
                }
                foreach (var instance in instances.OfType<IDisposable>().Where(x => !ReferenceEquals(x, this)))
                {
                    instance.Dispose();
                }
            }
        }

        /// <summary>Hook for a host container that resolves what the kernel has no binding for.</summary>
        protected virtual bool CanGetFromOutside(Type service) => false;

        protected virtual object GetFromOutside(Type service) => null;

        /// <summary>Hook called when an instance is first stored in a scope.</summary>
        protected virtual void OnScopedInstanceCreated(object scope, object instance)
        {
        }

        protected virtual void Log(string message)
        {
            Trace.WriteLine(message);
        }

        internal object Resolve(Type service, IParameter[] parameters, Context parent)
        {
            var binding = FindBinding(service);
            if (binding == null)
            {
                if (service == typeof(IKernel) || service == typeof(KernelBase) || service == GetType())
                {
                    return this;
                }
                if (CanGetFromOutside(service))
                {
                    return GetFromOutside(service);
                }
                if (!IsSelfBindable(service))
                {
                    throw new ActivationException("Error activating " + service.FullName + ": no matching bindings are available, and the type is not self-bindable." + DescribePath(parent));
                }
                binding = _implicitBindings.GetOrAdd(service, x => new Binding(x) { ImplementationType = x });
            }

            var context = new Context(this, binding, service, parameters, parent);
            for (var ancestor = parent; ancestor != null; ancestor = ancestor.Parent)
            {
                if (ancestor.Binding != null && ancestor.Binding == binding)
                {
                    throw new ActivationException("Error activating " + service.FullName + ": a cyclical dependency was detected." + DescribePath(context));
                }
            }

            var scope = binding.ScopeCallback?.Invoke(context);
            if (scope == null)
            {
                return Activate(binding, context);
            }

            var cache = _scopes.GetValue(scope, x => new Dictionary<IBinding, object>());
            lock (cache)
            {
                if (cache.TryGetValue(binding, out var existing))
                {
                    return existing;
                }
                var instance = Activate(binding, context);
                cache[binding] = instance;
                if (instance != null)
                {
                    OnScopedInstanceCreated(scope, instance);
                }
                return instance;
            }
        }

        private bool CanResolve(Type service)
        {
            return GetBindings(service).Any() || service == typeof(IKernel) || CanGetFromOutside(service) || IsSelfBindable(service);
        }

        private IBinding FindBinding(Type service)
        {
            var bindings = GetBindings(service);
            if (bindings.Skip(1).Any())
            {
                throw new ActivationException("Error activating " + service.FullName + ": more than one matching bindings are available.");
            }
            return bindings.FirstOrDefault();
        }

        private static bool IsSelfBindable(Type service)
        {
            return service.IsClass && !service.IsAbstract && service != typeof(string) && !service.ContainsGenericParameters
                && !typeof(Delegate).IsAssignableFrom(service);
        }

        private object Activate(IBinding binding, Context context)
        {
            object instance;
            // A constant or method that gives null is handed out as null in this stub, unlike
            // Ninject, which by default throws an ActivationException for a null result unless its
            // settings allow null injection.
            if (binding.HasConstant)
            {
                instance = binding.Constant;
            }
            else if (binding.Method != null)
            {
                instance = binding.Method(context);
            }
            else
            {
                instance = Construct(binding.ImplementationType, context);
            }

            // Each instance is activated once, whichever binding hands it out.
            if (instance != null && MarkActivated(instance))
            {
                InjectProperties(instance, context);
            }
            return instance;
        }

        private bool MarkActivated(object instance)
        {
            lock (_activated)
            {
                if (_activated.TryGetValue(instance, out _))
                {
                    return false;
                }
                _activated.Add(instance, null);
                return true;
            }
        }

        private object Construct(Type type, Context context)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
            var chosen = constructors.FirstOrDefault(x => x.IsDefined(typeof(InjectAttribute), true))
                ?? constructors
                    .Where(x => x.GetParameters().All(p => CanSatisfy(p, context)))
                    .OrderByDescending(x => x.GetParameters().Length)
                    .FirstOrDefault();
            if (chosen == null)
            {
                var missing = constructors.OrderByDescending(x => x.GetParameters().Length)
                    .SelectMany(x => x.GetParameters()).FirstOrDefault(x => !CanSatisfy(x, context));
                throw new ActivationException("Error activating " + type.FullName + ": no constructor whose parameters can all be resolved"
                    + (missing != null ? " (no binding for parameter " + missing.Name + " of type " + missing.ParameterType.FullName + ")" : string.Empty)
                    + "." + DescribePath(context));
            }

            var arguments = chosen.GetParameters().Select(p =>
            {
                var argument = context.Parameters.OfType<ConstructorArgument>().FirstOrDefault(a => a.Name == p.Name);
                if (argument != null)
                {
                    return argument.GetValue(context);
                }
                if (p.HasDefaultValue && !CanResolveExplicitly(p.ParameterType))
                {
                    return p.DefaultValue;
                }
                return Resolve(p.ParameterType, new IParameter[0], context);
            }).ToArray();
            try
            {
                return chosen.Invoke(arguments);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw new ActivationException("Error activating " + type.FullName + ": " + ex.InnerException.Message, ex.InnerException);
            }
        }

        private bool CanResolveExplicitly(Type service)
        {
            return GetBindings(service).Any() || CanGetFromOutside(service);
        }

        private bool CanSatisfy(ParameterInfo parameter, Context context)
        {
            return context.Parameters.OfType<ConstructorArgument>().Any(a => a.Name == parameter.Name)
                || parameter.HasDefaultValue
                || CanResolve(parameter.ParameterType);
        }

        private void InjectProperties(object instance, Context context)
        {
            // This stub fills only [Inject] properties after construction, unlike Ninject, which
            // also calls methods marked [Inject].
            var properties = instance.GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.CanWrite && x.GetSetMethod() != null && x.IsDefined(typeof(InjectAttribute), true));
            foreach (var property in properties)
            {
                property.SetValue(instance, Resolve(property.PropertyType, new IParameter[0], context));
            }
        }

        private static string DescribePath(Context context)
        {
            var path = new List<string>();
            for (var current = context; current != null; current = current.Parent)
            {
                path.Add(current.Service.FullName);
            }
            return path.Count == 0 ? string.Empty : " Activation path: " + string.Join(" <- ", path);
        }
    }

    public class StandardKernel : KernelBase
    {
        public StandardKernel(params INinjectModule[] modules) : base(new NinjectSettings(), modules)
        {
        }
    }
}
