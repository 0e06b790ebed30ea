/*
 * Exposes the current request's query string as request parameters.
 */
using System.Collections.Specialized;
using System.Web;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class HttpRequestParameterProvider : IRequestParameterProvider
    {
        public HttpRequestParameterProvider(HttpContextBase httpContext)
        {
            // Copies the entries, so changes made through Parameters do not reach the request's
            // QueryString.
            Parameters = new NameValueCollection(httpContext.Request.QueryString);
        }

        public NameValueCollection Parameters { get; private set; }
    }
}
