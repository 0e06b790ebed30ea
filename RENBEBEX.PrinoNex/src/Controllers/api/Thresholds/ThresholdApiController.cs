/*
 * Serves HTTP endpoints under api/{databaseId}/thresholds for threshold records, their folder
 * links, associations, audit history and ordered rules. Add and update first save through
 * IThresholdManager with the caller's principalities. A second call then writes folder
 * associations for the id that the save returns. Reading a single threshold merges the manager's
 * mapped entity with folders fetched separately from the folder manager. Listing all thresholds
 * reads the repository directly, while the other actions go through managers. Rules are read and
 * reordered through the rule manager, and the controller holds no state beyond its injected
 * services.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Thresholds
{
    [Route("api/{databaseId:int}/thresholds")]
    [ApiController]
    public class ThresholdApiController : ControllerBase
    {
        /// <summary>
        /// Only GetAllAsync uses the repository; every other action goes through a manager.
        /// </summary>
        private readonly IThresholdRepository _thresholdRepository;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IThresholdManager _thresholdManager;
        private readonly IThresholdFolderManager _thresholdFolderManager;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IThresholdAuditHistoryManager _thresholdAuditHistoryManager;
        private readonly IThresholdRuleManager _thresholdRuleManager;

        public ThresholdApiController(IThresholdRepository thresholdRepository, IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory, IThresholdManager thresholdManager,
            IThresholdFolderManager thresholdFolderManager, IObjectAccessManager objectAccessManager,
            IThresholdAuditHistoryManager thresholdAuditHistoryManager, IThresholdRuleManager thresholdRuleManager)
        {
            _thresholdRepository = thresholdRepository;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _thresholdManager = thresholdManager;
            _thresholdFolderManager = thresholdFolderManager;
            _objectAccessManager = objectAccessManager;
            _thresholdAuditHistoryManager = thresholdAuditHistoryManager;
            _thresholdRuleManager = thresholdRuleManager;
        }

        [HttpPut("{thresholdId:int}")]
        [RoleAuthorize(Role.Admin)]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> UpdateAsync(SaveThresholdRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var threshold = _mapper.Map<Threshold>(request);
            // Taking the id from the route overwrites whatever the mapper set, so the URL decides
            // which threshold is updated. The int constraint ensures the route string parses; for
            // example, "42" becomes 42.
            threshold.Id = Convert.ToInt32(RouteData.Values["thresholdId"]);
            // The id the manager returns, not the route value, is used for the folder update and
            // the response.
            var thresholdId = await _thresholdManager.UpdateAsync(userPrincipalities, threshold).ConfigureAwait(false);
            // This runs as a separate call after the threshold save, so the threshold change is
            // already made when the folder associations are written. FolderIds is passed exactly
            // as received.
            await _thresholdFolderManager.UpdateAssociationsAsync(thresholdId, request.FolderIds)
                .ConfigureAwait(false);
            return Ok(thresholdId);
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> AddAsync(SaveThresholdRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var threshold = _mapper.Map<Threshold>(request);
            // Folder associations need the id the manager assigns, so they can only be written
            // after AddAsync returns.
            var thresholdId = await _thresholdManager.AddAsync(userPrincipalities, threshold).ConfigureAwait(false);
            await _thresholdFolderManager.UpdateAssociationsAsync(thresholdId, request.FolderIds)
                .ConfigureAwait(false);
            return Ok(thresholdId);
        }

        [HttpDelete("{thresholdId:int}")]
        [RoleAuthorize(Role.Admin)]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> DeleteAsync(int thresholdId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Here the principalities come before the id, the reverse of the argument order in the
            // site group manager's calls.
            await _thresholdManager.DeleteAsync(userPrincipalities, thresholdId).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{thresholdId:int}/restore")]
        [RoleAuthorize(Role.Admin)]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> RestoreAsync(int thresholdId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _thresholdManager.RestoreAsync(userPrincipalities, thresholdId).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("{thresholdId:int}/associations")]
        [RoleAuthorize(Role.SuperUser)]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> GetAssociationsAsync(int thresholdId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var associations = await _thresholdManager.GetAssociationsAsync(thresholdId).ConfigureAwait(false);
            var mappedAssociations = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);

            // The access manager's returned sequence replaces the mapped one and is what the
            // client receives. The route's databaseId is passed along with the caller's
            // principalities.
            mappedAssociations = await _objectAccessManager.CheckObjectAccessAsync(mappedAssociations, userPrincipalities, databaseId).ConfigureAwait(false);
            return Ok(mappedAssociations);
        }

        [HttpGet("{thresholdId:int}/history")]
        [RoleAuthorize(Role.SuperUser)]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> GetAuditHistoryAsync(int thresholdId)
        {
            // Audit entries are mapped one by one to AuditHistoryResponse.
            var auditHistory = await _thresholdAuditHistoryManager.GetHistoryAsync(thresholdId).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(auditHistory));
        }

        [HttpGet("")]
        [FeatureAuthorize(
            FeatureCode.Thresholds,
            FeatureCode.AssetsReports,
            FeatureCode.MyScheduledReports,
            FeatureCode.ScheduledReports,
            FeatureCode.BeaconReporting,
            Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetAllAsync()
        {
            var thresholds = await _thresholdRepository.GetAllAsync().ConfigureAwait(false);
            // Thresholds are mapped to KeyValuePair<long, string> entries rather than a response
            // class. The key type is long even though routes here take int ids.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<long, string>>>(thresholds));
        }

        [HttpGet("{thresholdId:int}")]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> GetAsync(int thresholdId)
        {
            var threshold = await _thresholdManager.GetAsync(thresholdId).ConfigureAwait(false);

            var response = _mapper.Map<ThresholdResponse>(threshold);

            // Folders must be non-null after mapping for AddRange to work. AddRange appends, so
            // any folders the mapper already placed there stay ahead of the fetched ones.
            response.Folders.AddRange(await _thresholdFolderManager
                .GetForThresholdAsync(thresholdId).ConfigureAwait(false));

            return Ok(response);
        }

        [HttpGet("deleted")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Unlike the site group controller, the deleted list here depends on the caller's
            // principalities.
            var deleted = await _thresholdManager.GetDeletedAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(deleted);
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // Answers with a result object rather than an error status. If no threshold has the
            // name, Exists is set false and the other fields keep their defaults.
            var objectExists = new ObjectExistsResponse();

            var existingObject = await _thresholdManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

            if (existingObject != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = existingObject.Id;
                // IsDeleted is assigned from the comparison, so a live match sets it explicitly to
                // false. For example, a name held by deleted threshold 12 gives Exists true,
                // ExistingObjectId 12 and IsDeleted true.
                objectExists.IsDeleted = existingObject.Status == RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState.Deleted;
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        [HttpGet("{thresholdId:int}/thresholdrules")]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds, FeatureCode.ScheduledReports, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetThresholdRulesAsync(int thresholdId)
        {
            var thresholdRules = await _thresholdRuleManager.GetForAsync(thresholdId).ConfigureAwait(false);
            // Rules come from the rule manager keyed by the route id and are mapped to
            // ThresholdRuleListItemResponse items.
            return Ok(_mapper.Map<IEnumerable<ThresholdRuleListItemResponse>>(thresholdRules));
        }

        [HttpPut("{thresholdId:int}/thresholdrules/order")]
        [RoleAuthorize(Role.Admin)]
        [ObjectAuthorize(ObjectType.Threshold, "thresholdId")]
        [FeatureAuthorize(FeatureCode.Thresholds)]
        public async Task<IActionResult> UpdateThresholdRuleOrderAsync(int thresholdId, [FromBody] ThresholdRuleOrderRequest request)
        {
            // ThresholdRuleIds from the body are passed as received with the route's thresholdId.
            // The rule manager decides how their sequence becomes the stored order.
            await _thresholdRuleManager.UpdateOrderAsync(thresholdId, request.ThresholdRuleIds).ConfigureAwait(false);
            return Ok();
        }
    }
}
