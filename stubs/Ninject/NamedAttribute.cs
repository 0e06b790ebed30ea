// Stand-in for the unserved Ninject package: the [Named] marker on constructor parameters. Nothing in
// this repository binds under a name, so the kernel resolves a named parameter from its unnamed binding.
using System;

namespace Ninject
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class NamedAttribute : Attribute
    {
        public NamedAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
