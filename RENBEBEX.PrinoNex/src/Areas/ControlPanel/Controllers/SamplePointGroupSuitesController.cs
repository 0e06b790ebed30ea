/*
 * Renders the ControlPanel SamplePointGroupSuites page for users with the
 * AnalyticalDevelopmentOfficer role and the ObjectManagement feature, and passes no data to the
 * view.
 */
namespace RENBEBEX.PrinoNex.Areas.ControlPanel.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    [RouteAttribute("ControlPanel/SamplePointGroupSuites")]
    [AreaAttribute("ControlPanel")]
    [RoleAuthorize(Role.AnalyticalDevelopmentOfficer)]
    [FeatureAuthorize(FeatureCode.ControlPanel_ObjectManagement)]
    public class SamplePointGroupSuitesController : BaseController
    {
        [HttpGetAttribute("{*.}")]
        [HttpGetAttribute("")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
