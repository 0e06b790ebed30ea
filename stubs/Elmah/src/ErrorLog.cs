// Stand-in for classic ELMAH (Elmah.ErrorLog, Elmah.Error): not served, and the served ElmahCore is for
// ASP.NET Core only. Only the members RENBEBEX.Reports calls. It writes each error to the server's
// error output (xsp4's console).
using System;
using System.Web;

namespace Elmah
{
    public class Error
    {
        public Error(Exception e)
        {
            Type = e.GetBaseException().GetType().FullName;
            Message = e.GetBaseException().Message;
            Time = DateTime.Now;
        }

        public string Type { get; }
        public string Message { get; }
        public DateTime Time { get; }
    }

    public class ErrorLog
    {
        private static readonly ErrorLog Default = new ErrorLog();

        public static ErrorLog GetDefault(HttpContext context) => Default;

        /// <summary>Writes the error and returns its id.</summary>
        public string Log(Error error)
        {
            string id = Guid.NewGuid().ToString();
            Console.Error.WriteLine("ELMAH " + id + " " + error.Time.ToString("s") + " " + error.Type + ": " + error.Message);
            return id;
        }
    }
}
