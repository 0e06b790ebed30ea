/*
 * Controller that answers every GET path under Pages with the same Index view.
 */
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Areas.Administration.Controllers
{
    [FeatureAuthorize]
    [IgnoreSelectionValidation]
    [Route("Pages")]
    public class PagesController : BaseLayoutController
    {
        /// <summary>
        /// The catch-all segment {*.} matches any depth of remaining path, so Pages/a and Pages/a/b
        /// both reach Index, and the response is marked not to be stored by any cache.
        /// </summary>
        [HttpGet("{*.}")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = -1)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
