/*
 * Builds redirect targets by filling an id into a stored format string.
 */
using System.Globalization;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Services.ObjectRedirectBuilders
{
    public class PageRedirectBuilder: IObjectRedirectBuilder
    {
        private string _redirectPage;

        public PageRedirectBuilder(string redirectPage)
        {
            _redirectPage = redirectPage;
        }

        public string GetRedirect(int id)
        {
            // The id goes into the {0} placeholder using invariant culture, e.g. "/page/{0}" with
            // 42 gives "/page/42".
            return string.Format(CultureInfo.InvariantCulture, _redirectPage, id);
        }
    }
}
