using System.Web;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpSettingsCookieWrapper
    {
        public int DatabaseId { get; private set; }

        /// <summary>
        /// A missing HTTP context, a missing cookie, a cookie value that does not unprotect (Settings.ReadCookie) or a non-numeric value all give 0.
        /// </summary>
        public HttpSettingsCookieWrapper()
        {
            var cookie = RENBEBEX.BOL.Settings.ReadCookie();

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
