using System.Reflection;

namespace RENBEBEX.Tests.Web
{
    /// <summary>An interface whose calls go to one handler; the tests answer only the members the code under test calls.</summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        private Func<MethodInfo, object[], object> _handler;

        public static T Create(Func<MethodInfo, object[], object> handler)
        {
            T proxy = Create<T, Fake<T>>();
            ((Fake<T>)(object)proxy)._handler = handler;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args) => _handler(targetMethod, args);
    }
}
