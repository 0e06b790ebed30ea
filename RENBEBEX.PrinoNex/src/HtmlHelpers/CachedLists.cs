/*
 * Emits the script tag for the list-variables handler, with the current database ID and thread
 * culture in the query string, for example ~/js/ListVariables.ashx?DBID=3&lang=en-GB, so each
 * database and language pair gets its own URL.
 */
using System.Web;
using System.Web.Optimization;
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Classes;

namespace RENBEBEX.PrinoNex.HtmlHelpers
{
    public static class CachedLists
    {
        public static IHtmlString Variables()
        {
            var iBundle = "~/js/ListVariables.ashx";
            var iQuerystring = "?";
            var iSettings = new Settings();

            iQuerystring += "DBID=" + iSettings.CurrentDatabaseID;
            iQuerystring += "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name;

            return Scripts.Render(iBundle + iQuerystring);
        }
    }
}
