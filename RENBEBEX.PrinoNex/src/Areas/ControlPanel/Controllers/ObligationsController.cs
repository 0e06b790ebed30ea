/*
 * Renders the ControlPanel Obligations page for SuperAdmin users who hold the Obligations feature.
 * On each request it reads the current database id from the injected settings, and the desktop
 * user id and passthrough flag from the principalities. It hands all three to the view through
 * ViewBag.
 */
namespace RENBEBEX.PrinoNex.Areas.ControlPanel.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    [RouteAttribute("ControlPanel/Obligations")]
    [AreaAttribute("ControlPanel")]
    [RoleAuthorize(Role.SuperAdmin)]
    [FeatureAuthorize(FeatureCode.ControlPanel_Obligations)]
    public class ObligationsController : BaseController
    {
        private readonly ISettings _settings;

        public ObligationsController(ISettings settings)
        {
            this._settings = settings;
        }

        [HttpGetAttribute("{*.}")]
        [HttpGetAttribute("")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            // The principalities are fetched per request, so UserId and FromPassthrough belong to
            // the current caller.
            RENBEBEX.BOL.Domain.Users.UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            dynamic dynamicResult = ViewBag;
            dynamicResult.DatabaseId = this._settings.CurrentDatabaseID;
            dynamicResult.UserId = principalities.GetDesktopUserId();
            dynamicResult.FromPassthrough = principalities.FromPassthrough();
            return View();
        }
    }
}
