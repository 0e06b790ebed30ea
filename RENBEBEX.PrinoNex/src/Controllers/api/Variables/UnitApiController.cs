/*
 * Serves unit master data under a database-scoped route: adding, listing, reading one unit and its
 * audit history, updating, and checking a name for duplicates. Writes map UnitRequest to the Unit
 * domain type and pass the caller's principalities to IUnitManager. Reads return mapped response
 * models, except the full list, which goes back as the manager returns it. Audit history comes
 * from a separate history manager and is mapped to AuditHistoryResponse items.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Variables;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Variables;

/// <summary>
/// Every action's route includes databaseId, yet no action here binds it as a parameter.
/// </summary>
[Route("api/{databaseId:int}/units")]
[ApiController]
public class UnitApiController : ControllerBase
{
    private readonly IMapper _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IUnitManager _unitManager;
    private readonly IUnitAuditHistoryManager _unitAuditHistoryManager;

    public UnitApiController(IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory,
        IUnitManager unitManager,
        IUnitAuditHistoryManager unitAuditHistoryManager)
    {
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
        _unitManager = unitManager;
        _unitAuditHistoryManager = unitAuditHistoryManager;
    }

    [HttpPost]
    [Route("")]
    [RoleAuthorize(Role.AdministratorApproves)]
    [FeatureAuthorize(new[] { FeatureCode.MasterDataManagement, FeatureCode.MasterDataManagementUnit },
       Condition = BooleanCondition.And)]
    public async Task<IActionResult> AddAsync(UnitRequest unitRequest)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var unit = _mapper.Map<Unit>(unitRequest);
        // The id returned by the manager for the new unit becomes the response body.
        var id = await _unitManager.AddAsync(unit, userPrincipalities).ConfigureAwait(false);
        return Ok(id);
    }

    [HttpGet]
    [Route("")]
    [RoleAuthorize(Role.Regular)]
    [ObjectCache(ObjectType = ObjectType.Unit)]
    public async Task<IActionResult> GetAllAsync()
    {
        // The list is returned without mapping to UnitResponse, so clients receive the manager's
        // own item shape.
        var data = await _unitManager.GetAllAsync().ConfigureAwait(false);
        return Ok(data);
    }

    [HttpGet]
    [Route("{unitId:int}")]
    [RoleAuthorize(Role.Regular)]
    [FeatureAuthorize(new[] { FeatureCode.MasterDataManagement, FeatureCode.MasterDataManagementUnit },
        Condition = BooleanCondition.And)]
    public async Task<IActionResult> GetAsync(int unitId)
    {
        var unit = await _unitManager.GetAsync(unitId).ConfigureAwait(false);
        return Ok(_mapper.Map<UnitResponse>(unit));
    }

    [HttpGet]
    [Route("{unitId:int}/history")]
    [RoleAuthorize(Role.Regular)]
    [FeatureAuthorize(new[] { FeatureCode.MasterDataManagement, FeatureCode.MasterDataManagementUnit },
        Condition = BooleanCondition.And)]
    public async Task<IActionResult> GetAuditHistoryAsync(int unitId)
    {
        var history = await _unitAuditHistoryManager.GetHistoryAsync(unitId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
    }

    [HttpPut]
    [Route("{unitId:int}")]
    [RoleAuthorize(Role.AdministratorApproves)]
    [FeatureAuthorize(new[] { FeatureCode.MasterDataManagement, FeatureCode.MasterDataManagementUnit },
        Condition = BooleanCondition.And)]
    public async Task<IActionResult> UpdateAsync(UnitRequest unitRequest)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var unit = _mapper.Map<Unit>(unitRequest);
        await _unitManager.UpdateAsync(unit, userPrincipalities).ConfigureAwait(false);
        return Ok();
    }

    [HttpPost]
    [Route("validatename")]
    [RoleAuthorize(Role.AdministratorApproves)]
    [FeatureAuthorize(new[] { FeatureCode.MasterDataManagement, FeatureCode.MasterDataManagementUnit },
        Condition = BooleanCondition.And)]
    public async Task<IActionResult> ValidateNameAsync([FromBody] UnitValidateNameRequest request)
    {
        // The manager gets both the name and the request's unit id, and it returns either a record
        // or null.
        var duplicate = await _unitManager.ValidateNameAsync(request.Name, request.UnitId).ConfigureAwait(false);
        // A null result means the name is free. Otherwise the existing record's ID is returned,
        // and IsDeleted is true when either its bDeleted flag is set or its lStatusID equals the
        // Archived status; for example, bDeleted false with an archived status still gives
        // IsDeleted true.
        var result = duplicate is null ?
            new ObjectExistsResponse { Exists = false } :
            new ObjectExistsResponse
            {
                ExistingObjectId = duplicate.ID,
                Exists = true,
                IsDeleted = duplicate.bDeleted || duplicate.lStatusID == (int)Status.Archived
            };

        return Ok(result);
    }
}
