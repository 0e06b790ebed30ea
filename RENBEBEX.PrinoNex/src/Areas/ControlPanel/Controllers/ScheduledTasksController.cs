/*
 * Renders the ControlPanel ScheduledTasks page for SuperAdmin users who hold the ScheduledTasks
 * feature. It passes no ViewBag data, and the response is not cached.
 */
namespace RENBEBEX.PrinoNex.Areas.ControlPanel.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    [RouteAttribute("ControlPanel/ScheduledTasks")]
    [AreaAttribute("ControlPanel")]
    [RoleAuthorize(Role.SuperAdmin)]
    [FeatureAuthorize(FeatureCode.ControlPanel_ScheduledTasks)]
    public class ScheduledTasksController : BaseController
    {
        /// <summary>
        /// Both the bare route and any deeper path under ScheduledTasks reach Index.
        /// </summary>
        [HttpGetAttribute("{*.}")]
        [HttpGetAttribute("")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
