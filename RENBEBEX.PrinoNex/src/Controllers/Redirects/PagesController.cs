/*
 * A catch-all under /Pages returns the same view for every path, with response caching turned off,
 * so the /Pages redirect targets used elsewhere all reach this one view.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Redirects;

[Route("Pages")]
[FeatureAuthorize]
public class PagesController : BaseLayoutController    
{
    [HttpGet("{*.}")]
    [ResponseCache(Location = ResponseCacheLocation.None,NoStore = true , Duration = -1)]
    public ActionResult Index()
    {
        return View();
    }
}
