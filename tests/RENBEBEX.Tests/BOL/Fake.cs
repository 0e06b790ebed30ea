using System.Reflection;

namespace RENBEBEX.Tests.BOL;

/// <summary>
/// A stand-in for any interface: records the names of the members called and answers with the
/// value set in Answers for the member's name (wrapped in a task where the member returns one),
/// else with a completed task or the default value.
/// </summary>
public class Fake<T> : DispatchProxy where T : class
{
    public List<string> Calls { get; } = new List<string>();

    public Dictionary<string, Func<object[], object>> Answers { get; } = new Dictionary<string, Func<object[], object>>();

    public static (T Instance, Fake<T> Fake) Create()
    {
        var instance = DispatchProxy.Create<T, Fake<T>>();
        return (instance, (Fake<T>)(object)instance);
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        Calls.Add(targetMethod.Name);
        var type = targetMethod.ReturnType;
        if (Answers.TryGetValue(targetMethod.Name, out var answer))
        {
            var value = answer(args);
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>)
                ? typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, new[] { value })
                : value;
        }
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

/// <summary>Builds a class through its constructor with the given objects and a Fake for every other parameter.</summary>
public static class Faked
{
    public static TClass Build<TClass>(params object[] given)
    {
        var constructor = typeof(TClass).GetConstructors().Single();
        return (TClass)constructor.Invoke(constructor.GetParameters().Select(p => given.FirstOrDefault(p.ParameterType.IsInstanceOfType)
            ?? ((System.Runtime.CompilerServices.ITuple)typeof(Fake<>).MakeGenericType(p.ParameterType).GetMethod("Create").Invoke(null, null))[0]).ToArray());
    }
}
