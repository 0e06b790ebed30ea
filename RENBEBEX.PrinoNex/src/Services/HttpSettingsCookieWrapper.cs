using System.Text;
using System.Web;
using System.Web.Security;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpSettingsCookieWrapper
    {
        public int DatabaseId { get; private set; }

        /// <summary>
        /// A missing HTTP context, a missing cookie, a cookie value that does not unprotect with the machine key (as the
        /// settings protect it) or a non-numeric value all give 0.
        /// </summary>
        public HttpSettingsCookieWrapper()
        {
            var cookie = HttpContext.Current?.Request.Cookies["MP5WebSettings"];
            try
            {
                cookie = cookie == null ? null : new HttpCookie(cookie.Name, Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(cookie.Value), "MP5WebSettings")));
            }
            catch
            {
                cookie = null;
            }

            DatabaseId = GetCookieIntSetting(cookie, "CurrentDatabaseID");
        }

        private static int GetCookieIntSetting(HttpCookie cookie, string key)
        {
            if (cookie != null && int.TryParse(cookie[key], out var iResult))
            {
                return iResult;
            }

            return 0;
        }
    }
}
