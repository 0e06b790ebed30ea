/*
 * Serves the administration landing view at /administration, limited by the role attribute to
 * Role.Administrator and marked with IgnoreDatabaseValidation.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Administration;

[RENBEBEX.PrinoNex.Attributes.RoleAuthorize( Role.Administrator )]
[Route("administration")]
[IgnoreDatabaseValidation]
public class AdministrationController : BaseController
{
    [HttpGet("")]
    public ActionResult Index()
    {
        return View();
    }

}
