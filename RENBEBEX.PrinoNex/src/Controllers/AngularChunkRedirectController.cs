/*
 * Redirects requests for numbered or "common" es5/es2015 JavaScript chunk files, at any path
 * depth, to the same file name under /MonitorPro/.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using System.IO;

    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class AngularChunkRedirectController : BaseController
    {
        [HttpGet("{*path:regex((\\d{{1,2}}|common)-es(5|2015).+.js$)}")]
        public RedirectResult Index(string path)
        {
            // Only the last segment is kept, so "a/b/12-es2015.x.js" redirects to
            // "/MonitorPro/12-es2015.x.js".
            var fileName = Path.GetFileName(path);
            return this.Redirect("/MonitorPro/" + fileName);
        }
    }
}
