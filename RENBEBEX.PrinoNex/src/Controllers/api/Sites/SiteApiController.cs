/*
 * Exposes HTTP endpoints for sites under a database-scoped route: list reads, single-site reads,
 * name validation, associations, audit history and write actions (add, update, delete, archive,
 * restore). Each action delegates to the injected repository or managers, and most map the domain
 * result to response models with AutoMapper before returning 200 OK. Write actions first fetch the
 * current user's principalities from the factory and pass them to the site manager along with the
 * site or its id. Several list reads carry ObjectCache for the site-group object type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Sites;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Sites;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using SiteRequest = RENBEBEX.PrinoNex.Models.Api.Request.Site.SiteRequest;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Controllers.api.Sites
{
    /// <summary>
    /// The databaseId in this route template is bound only by GetAssociationsAsync; no other action
    /// takes it as a parameter.
    /// </summary>
    [Route("api/{databaseId:int}/sites")]
    [ApiController]
    public class SiteApiController : ControllerBase
    {
        #region Fields

        /// <summary>
        /// Supplies the caller's principalities; read by every write action, the status-filtered
        /// list and the associations lookup.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly ISiteRepository _siteRepository;
        private readonly ISiteManager _siteManager;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly ISiteAuditHistoryManager _siteAuditHistoryManager;
        private readonly IMapper _mapper;

        #endregion

        #region Constructors

        public SiteApiController(IUserPrincipalityFactory userPrincipalityFactory, ISiteRepository siteRepository, ISiteManager siteManager, IObjectAccessManager objectAccessManager, ISiteAuditHistoryManager siteAuditHistoryManager, IMapper mapper)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _siteRepository = siteRepository;
            _siteManager = siteManager;
            _objectAccessManager = objectAccessManager;
            _siteAuditHistoryManager = siteAuditHistoryManager;
            _mapper = mapper;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Reads through the repository rather than the manager, with no principalities passed, and
        /// maps to EntityNamePairResponse items.
        /// </summary>
        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> AllSitesAsync()
        {
            var model = await _siteRepository.GetAllAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(model));
        }

        /// <summary>
        /// Reads through the site manager and maps to tree nodes; marked with the SiteAdmin role
        /// and BrowseSites feature attributes, unlike the plain list.
        /// </summary>
        [HttpGet("detailed")]
        [RoleAuthorize(Role.SiteAdmin)]
        [FeatureAuthorize(FeatureCode.BrowseSites)]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> AllSitesDetailedAsync()
        {
            var model = await _siteManager.GetAllAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

        /// <summary>
        /// Takes the StatusFilter from the request body via POST; the manager receives both the
        /// filter and the caller's principalities.
        /// </summary>
        [HttpPost("withstatus")]
        public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var model = await _siteManager.GetForUserWithStatusFilterAsync(statusFilter, principalities).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<EntityNamePairResponse>>(model));
        }

        /// <summary>
        /// Carries no authorization attributes; the id goes straight to the manager and the result
        /// is mapped to SiteResponse.
        /// </summary>
        [HttpGet("{siteId:int}")]
        public async Task<IActionResult> GetAsync(int siteId)
        {
            var model = await _siteManager.GetAsync(siteId).ConfigureAwait(false);

            return Ok(_mapper.Map<SiteResponse>(model));
        }

        /// <summary>
        /// Every write action shares this attribute set: the Statewide role plus BrowseSites,
        /// ManageModule and EditModuleData listed with Condition = And.
        /// </summary>
        [HttpPost("")]
        [RoleAuthorize(Role.Statewide)]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> AddAsync(SiteRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var model = _mapper.Map<BOL.Domain.Sites.Site>(request);
            var response = await _siteManager.AddAsync(model, userPrincipalities).ConfigureAwait(false);

            // Unlike the reads, the manager's result is returned as is, with no mapping to a
            // response model.
            return Ok(response);
        }

        [HttpPut("{siteId:int}")]
        [RoleAuthorize(Role.Statewide)]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> UpdateAsync(SiteRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The route's siteId is not a method parameter, so the site to update is identified by
            // the mapped request body.
            var model = _mapper.Map<BOL.Domain.Sites.Site>(request);

            await _siteManager.UpdateAsync(model, userPrincipalities).ConfigureAwait(false);

            // This method returns no error result itself; any failure from the manager propagates
            // as an exception.
            return Ok();
        }

        /// <summary>
        /// Route and verb are split across two attributes, giving DELETE on the site id.
        /// </summary>
        [Route("{siteId:int}")]
        [HttpDelete]
        [RoleAuthorize(Role.Statewide)]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        [UnchangedCase]
        public async Task<IActionResult> DeleteAsync(int siteId )
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _siteManager.DeleteAsync(siteId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Archive and restore are PUT sub-routes that pass only the id and principalities; no body
        /// is read.
        /// </summary>
        [HttpPut("{siteId:int}/archive")]
        [RoleAuthorize(Role.Statewide)]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        [UnchangedCase]
        public async Task<IActionResult> ArchiveAsync(int siteId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _siteManager.ArchiveAsync(siteId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{siteId:int}/restore")]
        [RoleAuthorize(Role.Statewide)]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        [UnchangedCase]
        public async Task<IActionResult> RestoreAsync(int siteId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            await _siteManager.RestoreAsync(siteId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("validatename")]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> ValidateNameAsync(SiteValidateNameRequest request)
        {
            // A null result means no matching site; request.SiteId is passed along with the name.
            var duplicateEntity = await _siteManager
                .ValidateNameAsync(request.Name, request.SiteId).ConfigureAwait(false);

            // For null the response is ExistingObjectId null, Exists false, IsDeleted false; for a
            // match with bDeleted false and lStatusID equal to Status.Archived it is the match's
            // ID, true, true, so archived names also report as deleted. The || short-circuits, so
            // lStatusID is read only when bDeleted is false.
            var response = new ObjectExistsResponse()
            {
                ExistingObjectId = duplicateEntity?.ID,
                Exists = duplicateEntity != null,
                IsDeleted = duplicateEntity != null && (duplicateEntity.bDeleted || duplicateEntity.lStatusID!.Value == (int)Status.Archived)
            };

            return Ok(response);
        }

        [HttpGet("{siteId:int}/associations")]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAssociationsAsync(int siteId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var associations = await _siteManager.GetAssociationsAsync(siteId).ConfigureAwait(false);
            var model = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

            // The mapped response models, principalities and route databaseId go to
            // CheckObjectAccessAsync, and its returned collection replaces the mapped one.
            model = await _objectAccessManager.CheckObjectAccessAsync(model, userPrincipalities, databaseId).ConfigureAwait(false);

            return Ok(model);
        }

        [HttpGet("{siteId:int}/history")]
        [FeatureAuthorize(new[] { FeatureCode.BrowseSites, FeatureCode.ManageModule, FeatureCode.EditModuleData }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAuditHistoryAsync(int siteId)
        {
            var model = await _siteAuditHistoryManager.GetHistoryAsync(siteId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AuditHistoryResponse>>(model);

            return Ok(response);
        }

        /// <summary>
        /// The archived and deleted lists read from the repository and map to tree nodes, with
        /// ObjectCache but no role or feature attributes.
        /// </summary>
        [HttpGet("archived")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> GetArchivedAsync()
        {
            var model = await _siteRepository.GetArchivedAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

        [HttpGet("deleted")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var model = await _siteRepository.GetDeletedAsync().ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

        #endregion
    }
}
