/*
 * Exposes HTTP endpoints under api/{databaseId}/sitegroups to read, list, create, update, delete,
 * restore, name-check and audit site groups. Each action hands its work to ISiteGroupManager or
 * the audit history manager. AutoMapper converts request models into domain SiteGroup objects and,
 * in most reads, converts results into response models. The update, add, delete and restore
 * actions first fetch the caller's principalities from the factory and pass them to the manager
 * with the data. The association listing also runs its mapped results through the object access
 * manager together with the route's databaseId. The controller keeps no state beyond its injected
 * services, so its actions need no particular call order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Sites;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Sites;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Sites;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Sites
{
    /// <summary>
    /// The int constraint means a non-numeric segment matches no action here. The databaseId route
    /// value is also bound by name into action parameters, as in GetAssociationsAsync.
    /// </summary>
    [Route("api/{databaseId:int}/sitegroups")]
    [ApiController]
    public class SiteGroupApiController : ControllerBase
    {
        private readonly ISiteGroupManager _siteGroupManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly ISiteGroupAuditHistoryManager _siteGroupAuditHistoryManager;

        public SiteGroupApiController(ISiteGroupManager siteGroupManager, IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessManager objectAccessManager,
            ISiteGroupAuditHistoryManager siteGroupAuditHistoryManager)
        {
            _siteGroupManager = siteGroupManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessManager = objectAccessManager;
            _siteGroupAuditHistoryManager = siteGroupAuditHistoryManager;
        }

        [HttpGet("{siteGroupId:int}")]
        public async Task<IActionResult> GetAsync(int siteGroupId)
        {
            // The manager's result goes straight through the mapper and is returned with 200 OK.
            // This action has no separate not-found response.
            var siteGroup = await _siteGroupManager.GetAsync(siteGroupId).ConfigureAwait(false);
            return Ok(_mapper.Map<SiteGroupResponse>(siteGroup));
        }

        [HttpGet("")]
        [RoleAuthorize(Role.SuperUser)]
        [FeatureAuthorize(FeatureCode.AssetsReports, FeatureCode.BeaconReporting, Condition = BooleanCondition.Or)]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> GetAllAsync()
        {
            var siteGroups = await _siteGroupManager.GetAllAsync().ConfigureAwait(false);
            // Unlike the detailed listing, the manager's objects are serialized as returned,
            // without a mapping step.
            return Ok(siteGroups);
        }

        [HttpGet("detailed")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> GetAllDetailedAsync()
        {
            var siteGroups = await _siteGroupManager.GetAllDetailedAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<EntityNamePairWithChildrenResponse>>(siteGroups));
        }

        [HttpPost("withstatus")]
        public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The filter comes from the JSON body, which is why this read is a POST. The filter
            // and the principalities both go to the manager, and its result is mapped to
            // EntityNamePairResponse items.
            var siteGroups = await _siteGroupManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(siteGroups));
        }

        [HttpPut("{siteGroupId:int}")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.AssetsReports, FeatureCode.MyScheduledReports ,Condition= BooleanCondition.Or)]
        public async Task<IActionResult> UpdateAsync(SiteGroupRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var siteGroup = _mapper.Map<SiteGroup>(request);
            // The request's UpdateAssociations value is passed as its own argument alongside the
            // mapped SiteGroup.
            await _siteGroupManager.UpdateAsync(siteGroup, request.UpdateAssociations, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.AssetsReports, FeatureCode.MyScheduledReports, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> AddAsync(SiteGroupRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var siteGroup = _mapper.Map<SiteGroup>(request);
            var siteGroupId = await _siteGroupManager.AddAsync(siteGroup, userPrincipalities).ConfigureAwait(false);
            // The id returned by the manager is sent back as the response body.
            return Ok(siteGroupId);
        }

        [HttpDelete("{siteGroupId:int}")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.AssetsReports)]
        public async Task<IActionResult> DeleteAsync(int siteGroupId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _siteGroupManager.DeleteAsync(siteGroupId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{siteGroupId:int}/restore")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.AssetsReports)]
        public async Task<IActionResult> RestoreAsync(int siteGroupId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _siteGroupManager.RestoreAsync(siteGroupId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost("validatename")]
        [FeatureAuthorize(FeatureCode.AssetsReports)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // Answers with a result object rather than an error status. If no group has the name,
            // Exists is set false and the other fields keep their defaults. If one does, Exists
            // and ExistingObjectId are set. IsDeleted is only set to true, so a live match leaves
            // it at its default. For example, a name held by deleted group 7 yields Exists true,
            // ExistingObjectId 7 and IsDeleted true.
            var objectExists = new ObjectExistsResponse();

            var existingScore = await _siteGroupManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

            if (existingScore != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = existingScore.Id;
                if (existingScore.Status == RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState.Deleted)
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

        [HttpGet("{siteGroupId:int}/associations")]
        [FeatureAuthorize(FeatureCode.AssetsReports, FeatureCode.MyScheduledReports, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAssociationsAsync(int siteGroupId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var associations = await _siteGroupManager.GetAssociationsAsync(siteGroupId).ConfigureAwait(false);
            var mappedAssociations = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

            // The sequence returned by the access manager replaces the mapped one, and only that
            // returned sequence is sent. The route's databaseId is passed along with the caller's
            // principalities.
            mappedAssociations = await _objectAccessManager.CheckObjectAccessAsync(mappedAssociations, userPrincipalities, databaseId).ConfigureAwait(false);
            return Ok(mappedAssociations);
        }

        [HttpGet("{siteGroupId:int}/history")]
        [RoleAuthorize(Role.SuperUser)]
        [FeatureAuthorize(FeatureCode.AssetsReports)]
        public async Task<IActionResult> GetAuditHistoryAsync(int siteGroupId)
        {
            var auditHistory = await _siteGroupAuditHistoryManager.GetHistoryAsync(siteGroupId).ConfigureAwait(false);
            // Audit entries are mapped one by one to AuditHistoryResponse.
            return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory));
        }

        [HttpGet("deleted")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            // Returned unmapped, like GetAllAsync, and without the caller's principalities.
            var deleted = await _siteGroupManager.GetDeletedAsync().ConfigureAwait(false);
            return Ok(deleted);
        }
    }
}
