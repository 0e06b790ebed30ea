// Stand-in for the unserved Ninject.Web.Common package: InRequestScope, one instance per HTTP request.
using Ninject.Syntax;
using Microsoft.AspNetCore.Http;

namespace Ninject.Web.AspNetCore
{
    internal static class RequestScope
    {
        private static readonly HttpContextAccessor _accessor = new();

        /// <summary>The request being served on this flow, or null outside a request.</summary>
        public static HttpContext CurrentContext => _accessor.HttpContext;
    }
}

namespace Ninject.Web.Common
{
    public static class RequestScopeExtensionMethod
    {
        /// <summary>One instance per HTTP request; outside a request each resolution gives a new one.</summary>
        public static IBindingNamedWithOrOnSyntax<T> InRequestScope<T>(this IBindingInSyntax<T> syntax)
        {
            return syntax.InScope(x => Ninject.Web.AspNetCore.RequestScope.CurrentContext);
        }
    }
}
