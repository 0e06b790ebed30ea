/*
 * Serves the impersonation view for any GET path under "impersonation", only through
 * SuperUserAuthorize, with response caching and storing turned off.
 */
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Security
{
    [SuperUserAuthorize]
    [IgnoreDatabaseValidation]
    [Route("impersonation")]
    public class ImpersonationController : BaseController
    {
        [HttpGet("{*.}")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = -1)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
