/*
 * Serves the sample point group endpoints under a database-scoped route: listing, fetching,
 * adding, updating, deleting and restoring groups, plus name checks, associations, audit history
 * and deleted groups. Each action hands its work to the group manager or the audit history
 * manager, and AutoMapper turns request models into domain groups and domain results into response
 * models. Actions that act for the caller first read the user's principalities from the factory
 * and pass them with the manager call. Role and feature attributes are set per action, and
 * GetDetailedAsync, ForUserWithStatusAsync, GetAsync and GetDeletedAsync carry neither.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;

using Microsoft.AspNetCore.Mvc;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Controllers.api.SamplePoints;

/// <summary>
/// The int constraint means a request whose database segment is not an integer matches no action
/// here; databaseId is bound only where an action declares it, as GetAssociationsAsync does.
/// ApiController makes complex parameters such as SamplePointGroupRequest bind from the body
/// without FromBody and answers 400 automatically when model validation fails.
/// </summary>
[Route("api/{databaseId:int}/samplepointgroups")]
[ApiController]
public class SamplePointGroupApiController : ControllerBase
{
    #region Fields

    private readonly IMapper _mapper;
    private readonly ISamplePointGroupRepository _samplePointGroupRepository;
    /// <summary>
    /// Supplies the current user's principalities, which the restore, delete, add, update,
    /// status-filter and association actions read before calling a manager.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly ISamplePointRepository _samplePointRepository;
    private readonly ISamplePointGroupManager _samplePointGroupManager;
    /// <summary>
    /// Typed through the alias to the PrinoNex security interface and used only by
    /// GetAssociationsAsync to check access on mapped associations.
    /// </summary>
    private readonly IObjectAccessManager _objectAccessManager;
    /// <summary>
    /// Source of a group's audit trail, read by GetAuditHistoryAsync.
    /// </summary>
    private readonly ISamplePointGroupAuditHistoryManager _samplePointGroupAuditHistoryManager;
    #endregion Fields

    #region Constructors

    public SamplePointGroupApiController(IMapper mapper,
                                       ISamplePointGroupRepository samplePointGroupRepository,
                                       IUserPrincipalityFactory userPrincipalityFactory,
                                       ISamplePointRepository samplePointRepository,
                                       ISamplePointGroupManager samplePointGroupManager,
                                       IObjectAccessManager objectAccessManager,
                                       ISamplePointGroupAuditHistoryManager samplePointGroupAuditHistoryManager)
    {
        _mapper = mapper;
        _samplePointGroupRepository = samplePointGroupRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
        _samplePointRepository = samplePointRepository;
        _samplePointGroupManager = samplePointGroupManager;
        _objectAccessManager = objectAccessManager;
        _samplePointGroupAuditHistoryManager = samplePointGroupAuditHistoryManager;
    }
    #endregion Constructors

    #region Http GET Methods

    /// <summary>
    /// Maps whatever GetAllAsync yields to detailed responses; no principalities are passed, so
    /// unlike ForUserWithStatusAsync the caller does not shape the result here.
    /// </summary>
    [HttpGet("detailed")]
    [ObjectCache(ObjectType = ObjectType.SamplePointGroup)]
    public async Task<IActionResult> GetDetailedAsync()
    {
        IEnumerable<SamplePointGroup> samplePointGroups = await _samplePointGroupManager.GetAllAsync().ConfigureAwait(false);
        var response = _mapper.Map<IEnumerable<SamplePointGroupDetailedResponse>>(samplePointGroups);
        return Ok(response);
    }

    /// <summary>
    /// The StatusFilter comes from the request body and is applied by the manager together with the
    /// caller's principalities; the result uses the same detailed response shape as
    /// GetDetailedAsync.
    /// </summary>
    [HttpPost("withstatus")]
    public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var samplePointGroups = await _samplePointGroupManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<SamplePointGroupDetailedResponse>>(samplePointGroups));
    }

    /// <summary>
    /// Sends only the id and principalities to the manager and answers 200 with an empty body once
    /// it completes; failures surface as exceptions from the manager call, not as a status chosen
    /// here.
    /// </summary>
    [HttpPut("{samplePointGroupId:int}/restore")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(FeatureCode.Wells)]
    [UnchangedCase]
    public async Task<IActionResult> RestoreAsync(int samplePointGroupId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _samplePointGroupManager.RestoreAsync(samplePointGroupId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// Same pattern and attributes as RestoreAsync, calling the manager's delete instead.
    /// </summary>
    [HttpDelete("{samplePointGroupId:int}")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(FeatureCode.Wells)]
    [UnchangedCase]
    public async Task<IActionResult> DeleteAsync(int samplePointGroupId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        await _samplePointGroupManager.DeleteAsync(samplePointGroupId, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// Returns the plain SamplePointGroupResponse shape, not the detailed one used by the list
    /// endpoints.
    /// </summary>
    [HttpGet("{samplePointGroupId:int}")]
    public async Task<IActionResult> GetAsync(int samplePointGroupId)
    {
        var samplePointGroup = await _samplePointGroupManager.GetAsync(samplePointGroupId).ConfigureAwait(false);

        return Ok(_mapper.Map<SamplePointGroupResponse>(samplePointGroup));
    }

    #endregion Http GET Methods

    #region Http POST and PUT Methods

    /// <summary>
    /// Access needs Role.Customer and at least one of the Wells or Sampling features, because the
    /// feature condition is Or.
    /// </summary>
    [HttpPost("")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(new[] { FeatureCode.Wells, FeatureCode.Sampling }, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> AddAsync(SamplePointGroupRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var samplePointGroup = _mapper.Map<SamplePointGroup>(request);
        // UpdateSelections is read from the request and passed beside the mapped group; the id the
        // manager returns is sent back as the 200 body.
        var newGroupId = await _samplePointGroupManager.AddAsync(samplePointGroup, userPrincipalities, request.UpdateSelections).ConfigureAwait(false);

        return Ok(newGroupId);
    }

    /// <summary>
    /// Takes no id parameter, so the group to update is whatever the mapped request identifies; the
    /// route id only has to satisfy the int constraint, and nothing but 200 is returned.
    /// </summary>
    [HttpPut("{samplePointGroupId:int}")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(new[] { FeatureCode.Wells, FeatureCode.Sampling }, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> UpdateAsync(SamplePointGroupRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var samplePointGroup = _mapper.Map<SamplePointGroup>(request);
        await _samplePointGroupManager.UpdateAsync(samplePointGroup, userPrincipalities, request.UpdateSelections).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// Looks up a group by name and reports whether it exists. Example: a match with Id 7 and
    /// status Hidden gives Exists true, ExistingObjectId 7 and IsDeleted true; a match with any
    /// other status leaves IsDeleted unset.
    /// </summary>
    [HttpPost("validatename")]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
        var objectExists = new ObjectExistsResponse();
        var samplePointGroup = await _samplePointGroupManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
        if (samplePointGroup != null)
        {
            objectExists.Exists = true;
            objectExists.ExistingObjectId = samplePointGroup.Id;
            // Deleted and Hidden both count as deleted, so a hidden group is reported to the
            // caller the same way as a deleted one.
            if (samplePointGroup.Status == BOL.Domain.Enums.Infrastructure.StatusState.Deleted || samplePointGroup.Status == BOL.Domain.Enums.Infrastructure.StatusState.Hidden)
            {
                objectExists.IsDeleted = true;
            }
        }
        else
        {
            objectExists.Exists = false;
        }
        return Ok(objectExists);
    }

    /// <summary>
    /// databaseId is bound from the route template segment of the same name.
    /// </summary>
    [HttpGet("{samplePointGroupId:int}/associations")]
    [FeatureAuthorize(new[] { FeatureCode.Wells, FeatureCode.Sampling }, Condition = BooleanCondition.Or)]
    public async Task<IActionResult> GetAssociationsAsync(int samplePointGroupId, int databaseId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var associations = await _samplePointGroupManager.GetAssociationsAsync(samplePointGroupId).ConfigureAwait(false);
        var response = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
        // Access is checked after mapping, on the response models, using the caller's
        // principalities and the route's database; the list this call returns replaces the mapped
        // one as the body.
        response = await _objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId).ConfigureAwait(false);
        return Ok(response);
    }

    /// <summary>
    /// The one action in this controller that requires Role.FullAccess, together with the Wells
    /// feature; the manager's entries are mapped to AuditHistoryResponse items.
    /// </summary>
    [HttpGet("{samplePointGroupId:int}/history")]
    [RoleAuthorize(Role.FullAccess)]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> GetAuditHistoryAsync(int samplePointGroupId)
    {
        var auditHistory = await _samplePointGroupAuditHistoryManager.GetHistoryAsync(samplePointGroupId).ConfigureAwait(false);
        var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory);

        return Ok(response);
    }

    [HttpGet("deleted")]
    [ObjectCache(ObjectType = ObjectType.SamplePointGroup)]
    public async Task<IActionResult> GetDeletedAsync()
    {
        // Deleted groups come back as TreeNodeItem nodes rather than SamplePointGroup objects and
        // are mapped to the TreeNodeItemResponse type aliased from the Models.Api namespace.
        IEnumerable<TreeNodeItem> samplePointGroups = await _samplePointGroupManager.GetDeletedAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(samplePointGroups));
    }
    #endregion Http POST and PUT Methods
}
