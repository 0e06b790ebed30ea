/*
 * Returns the manage-databases view for administrators, at admin/managedatabases, and skips
 * database and selection validation so the page works without them.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
    [RoleAuthorize(Role.Administrator)]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    [Route("admin/managedatabases")]
    public class ManageDatabasesController : BaseLayoutController
    {
        [HttpGet("")]
        public ActionResult Index()
        {
            return View();
        }
    }
}
