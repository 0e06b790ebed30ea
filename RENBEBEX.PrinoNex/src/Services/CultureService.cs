/*
 * Switches the current thread's cultures to a requested culture name and records the choice in
 * session state, so later requests in the session can read it back. Null or empty names are
 * ignored and leave everything unchanged.
 */
using System.Globalization;
using System.Threading;
using System.Web;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class CultureService : ICultureService
    {
        private readonly HttpContextBase _context;

        public CultureService(HttpContextBase context)
        {
            _context = context;
        }

        public void SetCulture(string culture)
        {
            if (!string.IsNullOrEmpty(culture))
            {
                // The UI culture may stay neutral while formatting needs a specific culture; for
                // example, "fr" sets UI culture fr and current culture fr-FR. An unknown name
                // throws before any session key is written.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture);
                _context.Session["SESSIONCHANGED"] = true;
                _context.Session["LanguageSetting"] = culture;
                _context.Session["SelectedLanguage"] = culture;
            }
        }
    }
}
