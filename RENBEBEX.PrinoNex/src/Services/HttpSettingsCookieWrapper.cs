using System.Web;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpSettingsCookieWrapper
    {
        public int DatabaseId { get; private set; }

        /// <summary>
        /// A missing HTTP context, a missing cookie or a non-numeric value all give 0.
        /// </summary>
        public HttpSettingsCookieWrapper()
        {
            var cookie = HttpContext.Current?.Request.Cookies["MP5WebSettings"];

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
