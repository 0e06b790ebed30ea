/*
 * Serves two read-only endpoints for a role identified by a GUID in the route. They return the
 * databases assigned to that role and those not assigned to it, each as integer/string pairs taken
 * straight from the role repository with no mapping.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Roles;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Roles
{
    /// <summary>
    /// The Guid constraint means a roleId that does not parse as a GUID matches neither action, so
    /// both actions always receive a parsed value.
    /// </summary>
    [Route("api/roles/{roleId:Guid}/databases")]
    [RoleAuthorize(Role.Administrator)]
    [ApiController]
    [UnchangedCase]
    public class RoleDatabaseApiController : ControllerBase
    {
        #region Fields

        private readonly IRoleRepository _roleRepository;

        #endregion

        public RoleDatabaseApiController(IRoleRepository roleRepository)
        {
            _roleRepository = roleRepository;
        }

        /// <summary>
        /// Resolves to api/roles/{roleId}/databases/unassigned. The sibling GET with no template
        /// answers at the route root.
        /// </summary>
        [HttpGet("unassigned")]
        public async Task<IActionResult> GetUnassignedDatabasesAsync(Guid roleId)
        {
            IEnumerable<KeyValuePair<int, string>> unassignedDatabases = await _roleRepository.GetDatabasesUnassignedToRoleAsync(roleId).ConfigureAwait(false);
            return Ok(unassignedDatabases);
        }

        [HttpGet]
        public async Task<IActionResult> GetAssignedDatabasesAsync(Guid roleId)
        {
            IEnumerable<KeyValuePair<int, string>> assignedDatabases = await _roleRepository.GetDatabasesAssignedToRoleAsync(roleId).ConfigureAwait(false);
            return Ok(assignedDatabases);
        }
    }
}
