/*
 * HTTP module that removes the Server header from each response just before the headers are sent.
 */
namespace RENBEBEX.PrinoNex.AppCode
{
    using System;
    using System.Web;

    public class HttpHeadersCleanup : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            context.PreSendRequestHeaders += PreSendRequestHeaders;
        }

        private static void PreSendRequestHeaders(object sender, EventArgs e)
        {
            // The null check skips the removal when the event is raised with no current request
            // context.
            if (HttpContext.Current != null)
            {
                HttpContext.Current.Response.Headers.Remove("Server");
            }
        }

        public void Dispose()
        {
        }
    }
}
