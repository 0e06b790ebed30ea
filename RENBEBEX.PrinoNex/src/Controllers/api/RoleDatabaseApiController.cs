/*
 * Lists the databases assigned and not assigned to a role, reading both straight from the role
 * repository. The role id comes from the route and must parse as a Guid.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Route("api/roles/{roleId:Guid}/databases")]
    [RoleAuthorize(RoleRequired = Role.CanEditApplicationSettings)]
    [ApiController]
    [UnchangedCase]
    public class RoleDatabaseApiController : ControllerBase
    {
        private readonly IRoleRepository _roleRepository;

        public RoleDatabaseApiController(IRoleRepository roleRepository)
        {
            _roleRepository = roleRepository;
        }

        [HttpGet]
        [Route("unassigned")]
        public async Task<IActionResult> GetUnassignedDatabasesAsync(Guid roleId)
        {
            // The result goes back unchanged as the response body.
            var databases = await _roleRepository.GetDatabasesUnassignedToRoleAsync(roleId).ConfigureAwait(false);
            return Ok(databases);
        }

        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAssignedDatabasesAsync(Guid roleId)
        {
            var databases = await _roleRepository.GetDatabasesAssignedToRoleAsync(roleId).ConfigureAwait(false);
            return Ok(databases);
        }
    }
}
