/*
 * Tells whether the current request came from script rather than a normal page load. It is true
 * when the current handler is a Web Forms Page in a client callback, or when X-Requested-With
 * equals XMLHttpRequest in either the request's combined value collections or its headers.
 */
using System;
using System.Web;
using System.Web.UI;

namespace RENBEBEX.PrinoNex.Extensions
{
    public static class HttpRequestExtensions
    {
        public static bool IsAjaxRequest(this HttpRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            var context = HttpContext.Current;
            var isCallback = false;
            if (context != null)
            {
                if (context.CurrentHandler != null)
                {
                    if (context.CurrentHandler is Page)
                    {
                        isCallback = ((Page) context.CurrentHandler).IsCallback;
                    }
                }
            }
            return isCallback || (request["X-Requested-With"] == "XMLHttpRequest") ||
                   ( request.Headers["X-Requested-With"] == "XMLHttpRequest" );
        }
    }
}
