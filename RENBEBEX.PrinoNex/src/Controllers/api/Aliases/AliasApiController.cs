/*
 * Serves alias endpoints under a database-scoped route. One endpoint checks a proposed alias for
 * conflicts, and two list aliases for a whole object type or for one object. Each request is
 * mapped with AutoMapper into domain types and handed to IAliasManager, and the results are mapped
 * back into response models. The two injected services are the only state, and no call depends on
 * another.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Aliases;

[ApiController]
[Route("api/{databaseId:int}/aliases")]
public class AliasApiController : ControllerBase
{
    private readonly IAliasManager _aliasManager;
    private readonly IMapper       _mapper;

    public AliasApiController(IAliasManager aliasManager, IMapper mapper)
    {
        _aliasManager = aliasManager;
        _mapper       = mapper;
    }

    [HttpPost("{objectType:int}/validate")]
    [RoleAuthorize(Role.CreateUpdate)]
    [FeatureAuthorize(FeatureCode.MultiColumnAliases, FeatureCode.Contact, FeatureCode.ManageHAP, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> ValidateAliasAsync(ObjectType objectType, [FromBody] ValidateAliasRequest validateObject)
    {
        var objectExists = new ObjectExistsResponse();

        var aliasCheck = _mapper.Map<BOL.Domain.Aliases.AliasCheck>(validateObject);
        // This is assigned after mapping, so the route's objectType replaces any object type the
        // mapper set from the request body.
        aliasCheck.ObjectType = objectType;

        var aliasConflicts = await _aliasManager.CheckForConflictsAsync(aliasCheck).ConfigureAwait(false);

        // Only the first conflict is copied into the response, and any others are dropped. With no
        // conflicts, only Exists = false is set and the other fields keep their defaults.
        if(aliasConflicts.Any())
        {
            var conflict = aliasConflicts.First();

            objectExists.Exists             = true;
            objectExists.IsAlias            = conflict.IsAlias;
            objectExists.ExistingObjectId   = conflict.ObjectId;
            objectExists.ExistingObjectName = conflict.ObjectName;
            objectExists.ExistingObjectType = conflict.ObjectType;
        }
        else
        {
            objectExists.Exists = false;
        }

        return Ok(objectExists);
    }

    [HttpGet("{objectType:int}")]
    public async Task<IActionResult> GetForObjectTypeAsync(ObjectType objectType)
    {
        // This passes null as the object id, while GetForObjectAsync below passes the id from the
        // route. Both map the results to AliasResponse in the same way.
        var aliases         = await _aliasManager.GetForObjectAsync(objectType, null).ConfigureAwait(false);
        var aliasesResponse = _mapper.Map<IEnumerable<AliasResponse>>(aliases);
        return Ok(aliasesResponse);
    }

    [HttpGet("{objectType:int}/{objectId:int}")]
    public async Task<IActionResult> GetForObjectAsync(ObjectType objectType, int? objectId)
    {
        var aliases         = await _aliasManager.GetForObjectAsync(objectType, objectId).ConfigureAwait(false);
        var aliasesResponse = _mapper.Map<IEnumerable<AliasResponse>>(aliases);
        return Ok(aliasesResponse);
    }
}
