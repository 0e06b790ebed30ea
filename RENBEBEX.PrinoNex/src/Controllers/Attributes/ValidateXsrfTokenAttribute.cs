/*
 * Guards Web API actions against cross-site request forgery. For state-changing HTTP methods, a
 * request header value must match a cookie value before the action pipeline continues.
 * ExecuteAuthorizationFilterAsync asks MethodShouldHaveXsrfToken whether the method needs
 * checking. It then reads both values through ReadHeaderValue and ReadCookieValue, and either
 * short-circuits with 401 or awaits the continuation.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace RENBEBEX.PrinoNex.Controllers.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class ValidateXsrfTokenAttribute : FilterAttribute, IAuthorizationFilter
    {
        public async Task<HttpResponseMessage> ExecuteAuthorizationFilterAsync(HttpActionContext actionContext, CancellationToken cancellationToken,
                                                                        Func<Task<HttpResponseMessage>> continuation)
        {
            // Starts false, so a request with a missing header or cookie stays rejected.
            var isValidRequest = false;

            if (MethodShouldHaveXsrfToken(actionContext.Request.Method))
            {
                var headerValue = ReadHeaderValue(actionContext, "X-XSRF-TOKEN");
                var cookieValue = ReadCookieValue(actionContext, "XSRF-TOKEN");               

                // Both values must be present; if either is absent, isValidRequest keeps its false
                // value.
                if (headerValue != null && cookieValue != null)
                {
                    // The two values are compared ignoring case.
                    isValidRequest = cookieValue.Equals(headerValue, StringComparison.OrdinalIgnoreCase);
                }
            }
            else
            {
                isValidRequest = true;
            }

            if (!isValidRequest)
            {
                // Returned without calling the continuation, so the rest of the pipeline and the
                // action never run.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            var result = await continuation().ConfigureAwait(false);

            return result;
        }

        private bool MethodShouldHaveXsrfToken(HttpMethod method)
        {
            // GET, HEAD, OPTIONS and TRACE are exempt; any other method, such as POST, PUT, DELETE
            // or PATCH, needs the token pair.
            return method != HttpMethod.Get && method != HttpMethod.Head &&
                   method != HttpMethod.Options && method != HttpMethod.Trace;
        }

        private string ReadHeaderValue(HttpActionContext actionContext, string name)
        {
            // FirstOrDefault on the header pairs yields a default pair whose Value is null when no
            // header matches, which the next line tests; when the header holds several values,
            // only the first is used.
            var headers = actionContext.Request.Headers.FirstOrDefault(x => x.Key.Equals(name, StringComparison.OrdinalIgnoreCase));
            return headers.Value == null ? null : headers.Value.First();
        }

        private string ReadCookieValue(HttpActionContext actionContext, string name)
        {
            // GetCookies(name) returns the Cookie headers that contain the named cookie; the
            // indexer then picks that cookie's state out of the first one.
            var cookieHeaderValue = actionContext.Request.Headers.GetCookies(name).FirstOrDefault();
            return cookieHeaderValue == null ? null : cookieHeaderValue[name].Value;
        }
    }
}
