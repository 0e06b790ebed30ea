/*
 * Returns the mapping management view to users who hold the System role and the MappingManagement
 * feature, with nothing else loaded.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
    [RoleAuthorize(Role.System)]
    [FeatureAuthorize(FeatureCode.MappingManagement)]
    [Route("MappingManagement")]
    public class MappingManagementController : BaseController
    {
        [HttpGet("")]
        public IActionResult Index()
        {
            return View();
        }
    }
}
