/*
 * Manages multi-column aliases and the column list they draw on: list, fetch, add, update, delete
 * and restore, plus two name-existence checks. The class-level FeatureAuthorize on
 * MultiColumnAliases applies to every action, and each action adds its own role check:
 * SystemAdministrator for reading aliases and columns, CreateUpdate for the rest. Write actions
 * fetch the caller's principalities on each request and pass them to IMultiColumnAliasManager with
 * the AutoMapper-converted domain alias. Read actions map domain aliases back to
 * MultiColumnAliasResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Aliases;

[ApiController]
[Route("api/{databaseId:int}/multicolumnaliases")]
[FeatureAuthorize(FeatureCode.MultiColumnAliases)]
public class MultiColumnAliasApiController : ControllerBase
{
    private readonly IMultiColumnAliasManager _multiColumnAliasManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper                  _mapper;

    public MultiColumnAliasApiController(IMultiColumnAliasManager multiColumnAliasManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
    {
        _multiColumnAliasManager = multiColumnAliasManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper                  = mapper;
    }

    [HttpGet("")]
    [RoleAuthorize(Role.SystemAdministrator)]
    public async Task<IActionResult> AllAsync()
    {
        var aliases = await _multiColumnAliasManager.AllAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<MultiColumnAliasResponse>>(aliases));
    }

    [HttpGet("{aliasId:int}")]
    [RoleAuthorize(Role.SystemAdministrator)]
    public async Task<IActionResult> GetAsync(int aliasId)
    {
        // No NotFound result is produced in this action; whatever GetAsync returns for the id goes
        // through the mapper and back with a 200.
        var alias = await _multiColumnAliasManager.GetAsync(aliasId).ConfigureAwait(false);
        return Ok(_mapper.Map<MultiColumnAliasResponse>(alias));
    }

    [HttpPost("")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> AddAsync(MultiColumnAliasRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var alias   = _mapper.Map<BOL.Domain.Aliases.MultiColumnAlias>(request);
        // The request is bound from the body as a complex type under [ApiController]. The id
        // returned by the manager is sent back as the response body, and the id-based routes below
        // take that id.
        var aliasId = await _multiColumnAliasManager.AddAsync(alias, principalities).ConfigureAwait(false);

        return Ok(aliasId);
    }

    [HttpPut("{aliasId:int}")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> UpdateAsync(int aliasId, MultiColumnAliasRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var alias = _mapper.Map<BOL.Domain.Aliases.MultiColumnAlias>(request);
        await _multiColumnAliasManager.UpdateAsync(alias, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpDelete("{aliasId:int}")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> DeleteAsync(int aliasId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        await _multiColumnAliasManager.DeleteAsync(aliasId, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpPut("{aliasId:int}/restore")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> RestoreAsync(int aliasId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // Restore is a PUT on the alias's /restore path and, like delete, passes only the id and
        // the principalities to the manager.
        await _multiColumnAliasManager.RestoreAsync(aliasId, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpGet("columns")]
    [RoleAuthorize(Role.SystemAdministrator)]
    public async Task<IActionResult> AllColumnsAsync()
    {
        var columns = await _multiColumnAliasManager.AllColumnsAsync().ConfigureAwait(false);
        return Ok(columns);
    }

    [HttpPut("columns")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> UpdateColumnsAsync(IEnumerable<string> columns)
    {
        // The whole column list goes to the manager in one call. Nothing from that call reaches
        // the client, which gets an empty 200.
        await _multiColumnAliasManager.UpdateColumnsAsync(columns).ConfigureAwait(false);
        return Ok();
    }

    [HttpPost("columns/validatename")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> ValidateColumnNameAsync([FromBody] ValidateObjectRequest request)
    {
        var existing = await _multiColumnAliasManager.ResolveHeaderAsync(request.Name).ConfigureAwait(false);

        // A header that is missing or marked deleted counts as free, so IsDeleted in the response
        // is always false. For example, if ResolveHeaderAsync returns a header with IsDeleted =
        // true, the name is reported with Exists = false.
        var response = existing == null || existing.IsDeleted
                           ? new ObjectExistsResponse { Exists = false }
                           : new ObjectExistsResponse
                             {
                                 ExistingObjectId = existing.Id,
                                 Exists           = true,
                                 IsDeleted        = false
                             };

        return Ok(response);
    }

    [HttpPost("validatename")]
    [RoleAuthorize(Role.CreateUpdate)]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateMultiColumnAliasRequest request)
    {
        var existing = await _multiColumnAliasManager.GetByNameAndAutoImportAsync(request.Name, request.AutoImportId).ConfigureAwait(false);

        // Unlike the column check, a deleted alias with this name and auto-import id still counts
        // as existing, and its IsDeleted flag is passed through. For example, a match with
        // IsDeleted = true yields Exists = true, IsDeleted = true and that alias's id.
        var response = existing == null
                           ? new ObjectExistsResponse { Exists = false }
                           : new ObjectExistsResponse
                             {
                                 ExistingObjectId = existing.Id,
                                 Exists           = true,
                                 IsDeleted        = existing.IsDeleted
                             };

        return Ok(response);
    }
}
