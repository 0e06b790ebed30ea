/*
 * Renders the ControlPanel Thresholds page for SuperAdmin users who hold the Thresholds feature.
 * Index puts the current database id from the injected settings and the caller's desktop user id
 * into ViewBag.
 */
namespace RENBEBEX.PrinoNex.Areas.ControlPanel.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    [RouteAttribute("ControlPanel/Thresholds")]
    [AreaAttribute("ControlPanel")]
    [RoleAuthorize(Role.SuperAdmin)]
    [FeatureAuthorize(FeatureCode.ControlPanel_Thresholds)]
    public class ThresholdsController : BaseController
    {
        private readonly ISettings _settings;

        public ThresholdsController(ISettings settings)
        {
            this._settings = settings;
        }

        [HttpGetAttribute("{*.}")]
        [HttpGetAttribute("")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            // Unlike the Obligations and ObjectManagement controllers, this one sets no
            // FromPassthrough, so the view gets only DatabaseId and UserId.
            RENBEBEX.BOL.Domain.Users.UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            dynamic dynamicResult = ViewBag;
            dynamicResult.DatabaseId = this._settings.CurrentDatabaseID;
            dynamicResult.UserId = principalities.GetDesktopUserId();
            return View();
        }
    }
}
