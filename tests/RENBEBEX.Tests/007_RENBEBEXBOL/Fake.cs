using System.Reflection;

namespace RENBEBEX.Tests.BOL;

/// <summary>
/// A stand-in for any interface: records the names of the members called and answers with a
/// completed task or the default value.
/// </summary>
public class Fake<T> : DispatchProxy where T : class
{
    public List<string> Calls { get; } = new List<string>();

    public static (T Instance, Fake<T> Fake) Create()
    {
        var instance = DispatchProxy.Create<T, Fake<T>>();
        return (instance, (Fake<T>)(object)instance);
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        Calls.Add(targetMethod.Name);
        var type = targetMethod.ReturnType;
        if (type == typeof(Task))
            return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = type.GetGenericArguments()[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(result)
                .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
        }
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}
