/*
 * Serves the mapping management page at the route root, behind the Configurator role and
 * ObjectManagement feature attributes.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Mapping;

[RoleAuthorize(BOL.Domain.Enums.Security.Role.Configurator)]
[FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.ObjectManagement)]
[Route("MappingManagement")]
public class MappingManagementController : BaseController
{
    [HttpGet("")]
    public IActionResult Index()
    {
        return View();
    }
}
