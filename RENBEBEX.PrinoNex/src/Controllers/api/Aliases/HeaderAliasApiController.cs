/*
 * Adds and removes aliases on header objects and lists header types. Add and delete fetch the
 * caller's principalities from IUserPrincipalityFactory on every request and pass them to the
 * general IAliasManager, with the object type fixed to Header for adds. Listing header types goes
 * to IHeaderAliasManager instead and needs the SystemAdministrator role rather than CreateUpdate.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Aliases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Aliases;

[ApiController]
[Route("api/{databaseId:int}/headeraliases")]
public class HeaderAliasApiController : ControllerBase
{
    private readonly IHeaderAliasManager    _headerAliasManager;
    private readonly IAliasManager          _aliasManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public HeaderAliasApiController(IHeaderAliasManager headerAliasManager, IAliasManager aliasManager, IUserPrincipalityFactory userPrincipalityFactory)
    {
        _headerAliasManager       = headerAliasManager;
        _aliasManager          = aliasManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    [HttpPost("")]
    [RoleAuthorize(Role.CreateUpdate)]
    [FeatureAuthorize(FeatureCode.Header, FeatureCode.MultiColumnAliases, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> AddAsync(Alias alias)
    {
        // Under [ApiController], the complex Alias parameter is bound from the request body. Its
        // ObjectId chooses which header gets the alias, while the type passed is always
        // ObjectType.Header.
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        await _aliasManager.AddAsync(ObjectType.Header, alias.ObjectId, alias, principalities).ConfigureAwait(false);
        return Ok();
    }

    [HttpDelete("{aliasId:int}")]
    [RoleAuthorize(Role.CreateUpdate)]
    [FeatureAuthorize(FeatureCode.Header, FeatureCode.MultiColumnAliases, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> DeleteAsync(int aliasId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // Removal goes through IAliasManager by alias id and principalities only, so no object
        // type or header id is checked in this action.
        await _aliasManager.RemoveAsync(aliasId, principalities).ConfigureAwait(false);

        return Ok();
    }

    [HttpGet("types")]
    [RoleAuthorize(Role.SystemAdministrator)]
    [FeatureAuthorize(FeatureCode.Header, FeatureCode.MultiColumnAliases, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> GetHeaderTypesAsync()
    {
        // The manager's result is returned as-is, with no AutoMapper step, unlike the alias
        // endpoints that map to response models.
        var headers = await _headerAliasManager.GetHeadersAsync().ConfigureAwait(false);
        return Ok(headers);
    }
}
