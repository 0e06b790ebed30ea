/*
 * Serves one view for GET requests under AppAdministration to users with the AdministrationManager
 * role, and marks the response not to be cached or stored.
 */
namespace RENBEBEX.PrinoNex.Areas.Administration.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Controllers;
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// The route text equals AdministrationAreaPrefix and the area text equals
    /// AdministrationAreaName, so those constants and these attributes must be changed together.
    /// </summary>
    [RouteAttribute("AppAdministration")]
    [AreaAttribute("Administration")]
    [IgnoreDatabaseValidation]
    [RoleAuthorize(Role.AdministrationManager)]
    public class AdministrationController : BaseLayoutController
    {
        /// <summary>
        /// This catch-all template sends paths of any depth below the prefix to Index.
        /// </summary>
        [HttpGetAttribute("{*.}")]
        [ResponseCacheAttribute(Location=Microsoft.AspNetCore.Mvc.ResponseCacheLocation.None, Duration=-1, NoStore=true)]
        public ActionResult Index()
        {
            return View();
        }
    }
}
