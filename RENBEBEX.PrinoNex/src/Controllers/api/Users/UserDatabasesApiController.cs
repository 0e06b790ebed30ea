/*
 * Administrator-only endpoints that, for the user GUID in the route, return the databases directly
 * assigned to that user, and under /unassigned the ones not directly assigned.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Users;

[Route("api/user/{userId:Guid}/databases")]
[ApiController]
[UnchangedCase]
[RoleAuthorize(Role.Administrator)]
public class UserDatabasesApiController : ControllerBase
{
    private readonly IUserDatabaseRepository _userDatabaseRepository;


    public UserDatabasesApiController(IUserDatabaseRepository userDatabaseRepository)
    {
        _userDatabaseRepository = userDatabaseRepository;
    }


    /// <summary>
    /// The empty template answers the base route itself; the repository result is passed back
    /// unchanged with 200.
    /// </summary>
    [HttpGet("")]
    public async Task<IActionResult> GetAssignedDatabasesAsync(Guid userId)
    {
        var databases = await _userDatabaseRepository.GetDatabasesDirectlyAssignedToUserAsync(userId).ConfigureAwait(false);
       
        return Ok(databases);
    }


    [HttpGet("unassigned")]
    public async Task<IActionResult> GetUnassignedDatabasesAsync(Guid userId)
    {
        var databases = await _userDatabaseRepository.GetDatabasesNotDirectlyAssignedToUserAsync(userId).ConfigureAwait(false);

        return Ok(databases);
    }
}
