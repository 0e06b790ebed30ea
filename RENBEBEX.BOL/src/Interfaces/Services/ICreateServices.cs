/*
 * Declares creation of instances by type, optionally with named arguments, and release of created
 * instances.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Services;

public interface ICreateServices
{
    T Create<T>();

    T Create<T>(IDictionary<string, object> arguments);

    void Release(object instance);
}
