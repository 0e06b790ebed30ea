/*
 * Exposes variable suites over HTTP for one database, using the int database id in the route. Each
 * action maps the request into domain types with AutoMapper, passes the work to the variable suite
 * manager and maps the result back into response models. Add, update, restore, delete and the
 * status-filtered listing also send the current user's principalities from the factory. The
 * associations action then passes its mapped results through the object access manager. Audit
 * history is read from a separate manager.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Variables;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Variables
{
  /// <summary>
  /// The databaseId segment must be an int for any action to match. Only GetAssociationsAsync binds
  /// it as a parameter.
  /// </summary>
  [Route("api/{databaseId:int}/variablesuites")]
  [ApiController]
  public class VariableSuiteApiController : ControllerBase
  {
    /// <summary>
    /// All five dependencies are set once in the constructor and never reassigned.
    /// </summary>
    private readonly IMapper _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IVariableSuiteManager _variableSuiteManager;
    private readonly IObjectAccessManager _objectAccessManager;
    private readonly IVariableSuiteAuditHistoryManager _variableSuiteAuditHistoryManager;

    public VariableSuiteApiController(
      IMapper mapper,
      IUserPrincipalityFactory userPrincipalityFactory,
      IVariableSuiteManager variableSuiteManager,
      IObjectAccessManager objectAccessManager,
      IVariableSuiteAuditHistoryManager variableSuiteAuditHistoryManager)
    {
      _mapper = mapper;
      _userPrincipalityFactory = userPrincipalityFactory;
      _variableSuiteManager = variableSuiteManager;
      _objectAccessManager = objectAccessManager;
      _variableSuiteAuditHistoryManager = variableSuiteAuditHistoryManager;
    }

    /// <summary>
    /// Unlike the other actions, this one lists five feature codes joined with BooleanCondition.Or
    /// instead of a single code.
    /// </summary>
    [HttpGet]
    [FeatureAuthorize(new[] { FeatureCode.Variables, FeatureCode.BuildBuilding, FeatureCode.RestrictionBuilding, FeatureCode.Verification, FeatureCode.Variables_Suites_Add }, Condition = BooleanCondition.Or)]
    [ObjectCache(ObjectType = ObjectType.VariableSuite)]
    public async Task<IActionResult> GetAllAsync()
    {
      // No principalities are passed here, unlike the withstatus listing below.
      var namesForUser = await _variableSuiteManager.GetAllAsync().ConfigureAwait(false);
      var response = _mapper.Map<IEnumerable<EntityNamePairWithChildrenResponse>>(namesForUser);
      return Ok(response);
    }

    /// <summary>
    /// Uses POST for a read so that the StatusFilter can be sent in the request body.
    /// </summary>
    [HttpPost("withstatus")]
    public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
    {
      var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
      // The filter and the caller's principalities go to the manager together. The result is
      // mapped to detailed responses, not name pairs.
      var variableSuites = await _variableSuiteManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);
      var response = _mapper.Map<IEnumerable<VariableSuiteDetailedResponse>>(variableSuites);
      return Ok(response);
    }

    [HttpGet("{id:int}")]
    public async Task<IActionResult> GetAsync(int id)
    {
      var variableSuite = await _variableSuiteManager.GetAsync(id).ConfigureAwait(false);
      var response = _mapper.Map<VariableSuiteResponse>(variableSuite);
      return Ok(response);
    }

    [HttpGet]
    [Route("{id:int}/variables")]
    [ObjectCache(ObjectType = ObjectType.Variable)]
    public async Task<IActionResult> GetVariablesForAsync(int id)
    {
      var variables = await _variableSuiteManager.GetVariablesForAsync(id).ConfigureAwait(false);
      var response = _mapper.Map<IEnumerable<VariableListItemResponse>>(variables);
      return Ok(response);
    }

    /// <summary>
    /// Writes need the AccessAdmin role plus the Variables_Suites_Add feature. The deleted listing
    /// and history need ManagementAdmin instead.
    /// </summary>
    [HttpPost]
    [RoleAuthorize(Role.AccessAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    public async Task<IActionResult> AddAsync([FromBody] VariableSuiteRequest request)
    {
      var variableSuite = _mapper.Map<VariableSuite>(request);
      var principalities = _userPrincipalityFactory.GetPrincipalities();
      // UpdateSelections is read from the raw request and passed beside the mapped suite. The new
      // id from the manager is returned as the response body.
      var id = await _variableSuiteManager.AddAsync(variableSuite, principalities, request.UpdateSelections).ConfigureAwait(false);
      return Ok(id);
    }

    /// <summary>
    /// The id in the route is not bound as a parameter here. The suite to update is whatever the
    /// mapping of the request body produces.
    /// </summary>
    [HttpPut("{id:int}")]
    [RoleAuthorize(Role.AccessAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    public async Task<IActionResult> UpdateAsync([FromBody] VariableSuiteRequest request)
    {
      var variableSuite = _mapper.Map<VariableSuite>(request);
      var principalities = _userPrincipalityFactory.GetPrincipalities();
      await _variableSuiteManager.UpdateAsync(variableSuite, principalities, request.UpdateSelections).ConfigureAwait(false);
      return Ok();
    }

    [HttpPut("{id:int}/restore")]
    [RoleAuthorize(Role.AccessAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    [UnchangedCase]
    public async Task<IActionResult> RestoreAsync(int id)
    {
      var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
      await _variableSuiteManager.RestoreAsync(id, userPrincipalities).ConfigureAwait(false);
      return Ok();
    }

    [HttpDelete("{id:int}")]
    [RoleAuthorize(Role.AccessAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    [UnchangedCase]
    public async Task<IActionResult> DeleteAsync(int id)
    {
      var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
      await _variableSuiteManager.DeleteAsync(id, userPrincipalities).ConfigureAwait(false);
      return Ok();
    }

    /// <summary>
    /// The literal "deleted" segment cannot clash with the {id:int} routes, because "deleted" fails
    /// the int constraint.
    /// </summary>
    [HttpGet]
    [Route("deleted")]
    [RoleAuthorize(Role.ManagementAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    [ObjectCache(ObjectType = ObjectType.VariableSuite)]
    public async Task<IActionResult> GetDeletedAsync()
    {
      var variableSuiteListItems = await _variableSuiteManager.GetDeletedAsync().ConfigureAwait(false);
      return Ok(_mapper.Map<IEnumerable<VariableSuiteListItemResponse>>(variableSuiteListItems));
    }

    [Route("validatename")]
    [HttpPost]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
    {
      // Reports whether a suite already uses the name. For example, a name held by an archived
      // suite gives Exists true, its id and IsDeleted true. A name held by a suite in any other
      // status gives IsDeleted false. When no suite is found, only Exists is set, to false, and
      // ExistingObjectId and IsDeleted keep their defaults.
      var objectExists = new ObjectExistsResponse();
      var variableSuite = await _variableSuiteManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
      if (variableSuite != null)
      {
        objectExists.Exists = true;
        objectExists.ExistingObjectId = variableSuite.Id;
        objectExists.IsDeleted = variableSuite.Status == StatusState.Archived;
      }
      else
      {
        objectExists.Exists = false;
      }
      return Ok(objectExists);
    }

    [HttpGet]
    [Route("{variableSuiteId:int}/associations")]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    public async Task<IActionResult> GetAssociationsAsync(int variableSuiteId, int databaseId)
    {
      var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
      // Associations are fetched without principalities and mapped to responses first. Access is
      // applied in the next step.
      var associatedObjects = await _variableSuiteManager.GetAssociationsAsync(variableSuiteId).ConfigureAwait(false);
      var associatedObjectResponses = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associatedObjects);
      // The access check returns a new sequence, which replaces the mapped list. It receives the
      // route's databaseId and the caller's principalities.
      associatedObjectResponses = await _objectAccessManager.CheckObjectAccessAsync(associatedObjectResponses, userPrincipalities, databaseId).ConfigureAwait(false);
      return Ok(associatedObjectResponses);
    }

    [HttpGet]
    [Route("{variableSuiteId:int}/history")]
    [RoleAuthorize(Role.ManagementAdmin)]
    [FeatureAuthorize(FeatureCode.Variables_Suites_Add)]
    public async Task<IActionResult> GetAuditHistoryAsync(int variableSuiteId)
    {
      // The history comes straight from the audit history manager for the given suite id, with no
      // principality filtering in this action.
      var auditHistories = await _variableSuiteAuditHistoryManager.GetHistoryAsync(variableSuiteId).ConfigureAwait(false);
      var auditHistoryResponses = _mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistories);
      return Ok(auditHistoryResponses);
    }
  }
}
