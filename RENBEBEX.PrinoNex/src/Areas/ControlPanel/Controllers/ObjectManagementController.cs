/*
 * Renders the ControlPanel ObjectManagement page for SuperAdmin users who hold either of two
 * feature codes. Settings come in through the constructor, and principalities are fetched on each
 * request. Index then passes the current database id, the desktop user id and the passthrough flag
 * to the view through ViewBag.
 */
namespace RENBEBEX.PrinoNex.Areas.ControlPanel.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    [RouteAttribute("ControlPanel/ObjectManagement")]
    [AreaAttribute("ControlPanel")]
    [RoleAuthorize(Role.SuperAdmin)]
    [FeatureAuthorize(new FeatureCode[] { FeatureCode.ControlPanel_ObjectManagement, FeatureCode.ControlPanel_ObjectManagementReadOnly }, Condition=BooleanCondition.Or)]
    public class ObjectManagementController : BaseController
    {
        private readonly ISettings _settings;

        public ObjectManagementController(ISettings settings)
        {
            this._settings = settings;
        }

        // The two templates let both the bare route and any deeper path reach Index.
        [HttpGetAttribute("{*.}")]
        [HttpGetAttribute("")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            RENBEBEX.BOL.Domain.Users.UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            // The dynamic alias lets ad hoc keys be set on ViewBag; the view can read them as
            // DatabaseId, UserId and FromPassthrough.
            dynamic dynamicResult = ViewBag;
            dynamicResult.DatabaseId = this._settings.CurrentDatabaseID;
            dynamicResult.UserId = principalities.GetDesktopUserId();
            dynamicResult.FromPassthrough = principalities.FromPassthrough();
            return View();
        }
    }
}
