/*
 * Shows the site customisation page to system admins with a new, empty CustomiseSite model. It is
 * marked to skip database and selection validation.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
namespace RENBEBEX.PrinoNex.Controllers
{
    using Microsoft.AspNetCore.Mvc;
    using Models.ViewModels;
    using RENBEBEX.PrinoNex.Attributes;

    // url: /CustomiseSite
    [RoleAuthorize(Role.SystemAdmin)]
    [Route("CustomiseSite")]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class CustomiseSiteController : BaseLayoutController
    {
        // url: /CustomiseSite
        // url: /CustomiseSite/Index
        [Route("")]
        [Route("Index")]
        [HttpGet]
        public ActionResult Index()
        {
            var vm = new CustomiseSite();
            return View(vm);
        }
    }
}
