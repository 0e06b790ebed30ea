/*
 * Redirects requests for script chunk files to the same file name under /MonitorPro/.
 */
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.IO;

namespace RENBEBEX.PrinoNex.Controllers.Redirects
{
    [IgnoreDatabaseValidation]
    public class AngularChunkRedirectController : BaseController
    {

        /// <summary>
        /// Matches paths ending in js after one or two digits or common, so a/12.main.js redirects
        /// to /MonitorPro/12.main.js.
        /// </summary>
        [HttpGet("{*path:regex((\\d{{1,2}}|common).+.js$)}")]
        public RedirectResult Index(string path)
        {
            var chunkFile = Path.GetFileName(path);
            return Redirect("/MonitorPro/" + chunkFile);
        }
    }
}
