/*
 * Fills an id into a caller-supplied URL template as {0}, using invariant culture, and returns it
 * as an already completed task. For example, "~/Items/{0}" with 5 gives "~/Items/5".
 */
using RENBEBEX.BOL.Interfaces.Services.Objects;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure
{
    public class PageRedirectBuilder : IObjectRedirectBuilder
    {
        private string _redirectPage;

        public PageRedirectBuilder(string redirectPage)
        {
            _redirectPage = redirectPage;
        }

        public Task<string> GetRedirectAsync(int id)
        {
            return Task.FromResult(string.Format(CultureInfo.InvariantCulture, _redirectPage, id));
        }
    }
}
