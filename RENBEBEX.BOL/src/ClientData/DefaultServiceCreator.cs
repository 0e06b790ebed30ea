/*
 * Implements ICreateServices with a generic Create that takes no arguments, a Create overload
 * taking named arguments as a string-to-object dictionary, and Release for an instance.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Interfaces.Services;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.ClientData;

public class DefaultServiceCreator : ICreateServices
{
    public T Create<T>()
    {
        throw new System.NotImplementedException();
    }

    public T Create<T>(IDictionary<string, object> arguments)
    {
        throw new System.NotImplementedException();
    }

    public void Release(object instance)
    {
        throw new System.NotImplementedException();
    }
}
