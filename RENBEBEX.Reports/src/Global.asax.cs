/*
 * Logs each unhandled application exception through ELMAH's default error log for the current
 * request; Session_Start only reads the session ID.
 */
using System;
using System.Web;

namespace RENBEBEX.Reports
{
    public class Global : HttpApplication
    {
        protected void Application_Error(object sender, EventArgs e)
        {
            var ex = Server.GetLastError();
            Elmah.ErrorLog.GetDefault(HttpContext.Current).Log(new Elmah.Error(ex));
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            var sessionId = Session.SessionID;
        }
    }
}
