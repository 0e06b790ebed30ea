/*
 * Exposes action plan HTTP endpoints as thin pass-throughs: request models are mapped to domain
 * objects with AutoMapper and handed to the action plan manager or repository, and the results are
 * mapped back to response models and returned with 200 OK. Progress, single plans, per-plan
 * breaches and all writes go through the manager. Paged breach lists, breach summaries, open
 * plans, ignore lists and name lookups go straight to the repository. The controller keeps no
 * state of its own beyond the three injected services, so its actions can be called in any order.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.ActionCentre;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.ActionCentre;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;
using RENBEBEX.PrinoNex.Models.ViewModels.ActionCentre;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.ActionCentre
{
    /// <summary>
    /// The databaseId segment is part of every route here, but no action in this class binds it as
    /// a parameter.
    /// </summary>
    [Route("api/{databaseId:int}/actionplans")]
    [ApiController]
    public class ActionPlanApiController : ControllerBase
    {
        private readonly IActionPlanManager _actionPlanManager;
        private readonly IActionPlanRepository _actionPlanRepository;
        private readonly IMapper _mapper;

        public ActionPlanApiController(IActionPlanManager actionPlanManager, IActionPlanRepository actionPlanRepository, IMapper mapper)
        {
            _actionPlanManager = actionPlanManager;
            _actionPlanRepository = actionPlanRepository;
            _mapper = mapper;
        }

        [HttpPost("progress")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> GetProgressAsync([FromBody] ActionPlanProgressRequest request)
        {
            // The filter arrives in the JSON body, which is why this read is a POST. Plan type,
            // site ids and the IncludeDeleted and IncludeUnassigned flags are passed to the
            // manager unchanged.
            var actionPlanProgress = await _actionPlanManager.GetProgressAsync(request.PlanTypeId, request.SiteIds,
                                                                               request.IncludeDeleted, request.IncludeUnassigned)
                                                             .ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<ActionPlanProgressResponse>>(actionPlanProgress));
        }

        [HttpGet("open")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> GetOpenAndInProgressPlansAsync(bool sitePlans = false)
        {
            // sitePlans comes from the query string and is false when absent. The repository
            // result is returned as it is, without mapping.
            var result = await _actionPlanRepository.GetOpenAndInProgressPlansAsync(sitePlans).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// ObjectAuthorize is given the name of the selectionId parameter, which ties its
        /// ThresholdRule check to the value in this route segment. filterMode binds from its
        /// integer segment to the ActionPlanBreachFilterMode enum.
        /// </summary>
        [HttpGet("{selectionId:int}/breaches/{filterMode:int}/{startRow:int}/{rowCount:int}")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.ThresholdRule, nameof(selectionId))]
        public async Task<IActionResult> GetBreachesAsync(int selectionId, ActionPlanBreachFilterMode filterMode, int startRow, int rowCount)
        {
            // Paging is positional: a request ending in /0/50 asks the repository for 50 rows
            // starting at row 0, with both numbers passed through unchanged.
            var breaches = await _actionPlanRepository.GetBreachesPagedAsync(selectionId, filterMode, startRow, rowCount)
                                                      .ConfigureAwait(false);

            // A whole page maps to a single ActionCentreBreachListPageResponse, not to a list.
            return Ok(_mapper.Map<ActionCentreBreachListPageResponse>(breaches));
        }

        /// <summary>
        /// This overload shares its name with the paged one and is told apart only by its route
        /// template. It lists the breaches of one plan through the manager, and both feature codes
        /// are given under an And condition.
        /// </summary>
        [HttpGet("{actionPlanId:int}/breaches")]
        [FeatureAuthorize(new[] { FeatureCode.ThresholdsAndActions, FeatureCode.ThresholdRules }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetBreachesAsync(int actionPlanId)
        {
            var breaches = await _actionPlanManager.GetBreachesAsync(actionPlanId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<BreachResponse>>(breaches));
        }

        [HttpGet("{selectionId:int}/breachsummary/{filterMode:int}")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        [ObjectAuthorize(BOL.Domain.Enums.Objects.ObjectType.ThresholdRule, nameof(selectionId))]
        public async Task<IActionResult> GetBreachSummaryAsync(int selectionId, ActionPlanBreachFilterMode filterMode)
        {
            // Takes the same selection and filter mode as the paged list but returns an unpaged
            // summary collection.
            var breachSummary = await _actionPlanRepository.GetBreachSummaryAsync(selectionId, filterMode).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<ActionCentreBreachSummaryResponse>>(breachSummary));
        }

        [HttpPost("")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> AddAsync(CreateActionPlanRequest request)
        {
            // Under [ApiController] the complex request parameter binds from the body even without
            // [FromBody].
            var actionPlan = _mapper.Map<ActionPlan>(request);
            var actionPlanId = await _actionPlanManager.AddAsync(actionPlan).ConfigureAwait(false);

            // last step: return the new action plan id
            return Ok(actionPlanId);
        }

        [HttpPut("{id:int}")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> UpdateAsync(int id, [FromBody] UpdateActionPlanRequest request)
        {
            // The plan id comes from the route, and only the data ids and threshold rule ids from
            // the body reach the manager.
            await _actionPlanManager.UpdateAsync(id, request.DataIds, request.ThresholdRuleIds).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Deletion and breach removal are the only actions in this controller that add a
        /// RoleAuthorize check for the Admin role.
        /// </summary>
        [HttpDelete("{actionPlanId:int}")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Admin)]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> DeleteAsync(int actionPlanId)
        {
            await _actionPlanManager.DeleteAsync(actionPlanId).ConfigureAwait(false);

            return Ok();
        }

        [HttpPut("{actionPlanId:int}/breaches")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Admin)]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> RemoveBreachesAsync(int actionPlanId, [FromBody] IEnumerable<RemoveBreachRequest> request)
        {
            // Each RemoveBreachRequest becomes an ActionPlanBreach, and the plan id from the route
            // is passed alongside the whole set.
            var breaches = _mapper.Map<IEnumerable<BOL.Domain.ActionCentre.ActionPlanBreach>>(request);
            await _actionPlanManager.RemoveBreachesAsync(actionPlanId, breaches).ConfigureAwait(false);

            return Ok();
        }


        [HttpGet("{actionPlanId:int}")]
        [FeatureAuthorize(new[] { FeatureCode.ThresholdsAndActions, FeatureCode.ThresholdRules }, Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAsync(int actionPlanId)
        {
            var plan = await _actionPlanManager.GetAsync(actionPlanId).ConfigureAwait(false);

            var planResponse = _mapper.Map<ActionPlanResponse>(plan);

            return Ok(planResponse);
        }

        [HttpPost("addToIgnoreList")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> AddToIgnoreListAsync([FromBody] IgnoreViewModel model)
        {
            // The add and remove ignore-list actions both pass the ids from IgnoreViewModel
            // straight to the repository and return no data.
            await _actionPlanRepository.AddToIgnoreListAsync(model.ids).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("removeFromIgnoreList")]
        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        public async Task<IActionResult> RemoveFromIgnoreListAsync([FromBody] IgnoreViewModel model)
        {
            await _actionPlanRepository.RemoveFromIgnoreListAsync(model.ids).ConfigureAwait(false);

            return Ok();
        }

        [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateNameAsync(ValidateObjectRequest request)
        {
            // The response is 200 OK whether or not a plan exists, so the caller must read Exists
            // to decide.
            var objectExists = new ObjectExistsResponse();

            var existingPlan = await _actionPlanRepository.GetByNameAsync(request.Name).ConfigureAwait(false);
            if (existingPlan is not null)
            {
                objectExists.Exists = true;
                // IsDeleted lets the caller tell a name held by a deleted plan from one held by an
                // active plan, and ExistingObjectId says which plan holds it.
                objectExists.ExistingObjectId = existingPlan.Id;
                objectExists.IsDeleted = existingPlan.IsDeleted;
            }
            else
            {
                // Only Exists is set here. ExistingObjectId and IsDeleted keep whatever values a
                // new ObjectExistsResponse starts with.
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }
    }
}
