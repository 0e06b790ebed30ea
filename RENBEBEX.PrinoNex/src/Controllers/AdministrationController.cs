/*
 * Serves the administration page at the "administration" route to the ADMIN_NO_DATA_RESTRICTIONS
 * role, with both validation-skipping attributes set; Index only returns its default view.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    [Route("administration")]
    [RoleAuthorize(Role.ADMIN_NO_DATA_RESTRICTIONS)]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class AdministrationController : BaseController
    {
        [HttpGet("")]
        public ActionResult Index()
        {
            return this.View();
        }
    }
}
