/*
 * Serves HTTP endpoints that list action plans for a condition, list candidate action plans, and
 * add or remove a condition-to-action-plan link. Reads go to the action plan repository and writes
 * go to the link repository, each keyed by the conditionId route value. The class attributes guard
 * all four actions, and the two write actions add a second RoleAuthorize.
 */
namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using BOL;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using BOL.Interfaces.Repositories.Data.Obligations;
    using BOL.Interfaces.Managers.Obligations;
    using BOL.Interfaces.Managers.Security;
    using BOL.Interfaces.Repositories.Data.ActionCentre;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using RENBEBEX.PrinoNex.Models.Responses.Obligations;

    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/actionplans")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionActionPlanApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IActionPlanRepository _actionPlanRepository;
        private readonly IObligationConditionActionPlanRepository _obligationConditionActionPlanRepository;

        public ObligationConditionActionPlanApiController(IUserPrincipalityFactory userPrincipalityFactory, IActionPlanRepository actionPlanRepository, IObligationConditionActionPlanRepository obligationConditionActionPlanRepository)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _actionPlanRepository = actionPlanRepository;
            _obligationConditionActionPlanRepository = obligationConditionActionPlanRepository;
        }

        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> GetDataTableListAsync(int conditionId)
        {
            // Last_page stays 0 and the whole list is sent in Data in one response; nothing here
            // splits it into pages.
            var model = new ObligationConditionLinkDataTableResponse { Last_page = 0 };

            var actionPlans = await _actionPlanRepository.GetNonDataBoundByConditionAsync(conditionId).ConfigureAwait(false);
            // Each plan becomes a pair of Id and Name, e.g. Id 12 with Name "Weekly" gives Key 12,
            // Value "Weekly"; ToList runs the projection before Ok wraps it.
            model.Data = actionPlans.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)).ToList();

            return Ok(model);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> AddLink(int conditionId, [FromBody] int actionPlanId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            // No exception is caught here, so Ok(true) is returned only once the add has finished.
            await _obligationConditionActionPlanRepository.AddAsync(conditionId, actionPlanId, userPrincipality).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpGet]
        [Route("unselected")]
        public async Task<IActionResult> GetUnselectedAsync(int conditionId)
        {
            var actionPlans = await _actionPlanRepository.GetNonDataBoundNotInConditionAsync(conditionId).ConfigureAwait(false);
            // Unlike details, this returns the Id/Name pairs bare, without the Last_page wrapper.
            return Ok(actionPlans.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        [HttpDelete]
        [Route("{actionPlanId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> RemoveLink(int conditionId, int actionPlanId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            await _obligationConditionActionPlanRepository.RemoveAsync(conditionId, actionPlanId).ConfigureAwait(false);
            return Ok(true);
        }
    }
}
