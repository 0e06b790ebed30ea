/*
 * Serves HTTP endpoints for links between a condition and completeness checkers: a details list of
 * checkers for the condition, a list from the not-in-condition query, and add and remove of a
 * single link. The checker repository answers both reads and the link repository takes both
 * writes. All four actions share the conditionId route value and the class attributes, and the two
 * writes carry an extra RoleAuthorize.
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
    using BOL.Interfaces.Repositories.Data.CompletenessCheckers;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;
    using RENBEBEX.PrinoNex.Models.Responses.Obligations;

    /// <summary>
    /// The route constraints require integer segments, so a path with a non-numeric id is not
    /// matched by this controller and the actions receive their ids already parsed.
    /// </summary>
    [Route("api/{databaseId:int}/obligations/{obligationId:int}/conditions/{conditionId:int}/completenesscheckers")]
    [RoleAuthorize(Role.MONITORING)]
    [FeatureAuthorize(FeatureCode.OBLIGATIONS, FeatureCode.OBLIGATIONCLONING, Condition = BooleanCondition.ANY)]
    [ObjectAuthorize(ObjectType.Obligation, "obligationId")]
    [ObjectAuthorize(ObjectType.ObligationCondition, "conditionId")]
    [ApiController]
    [UnchangedCase]
    public class ObligationConditionCompletenessCheckerApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly ICompletenessCheckerRepository _completenessCheckerRepository;
        private readonly IObligationConditionCompletenessCheckerRepository _obligationConditionCompletenessCheckerRepository;

        public ObligationConditionCompletenessCheckerApiController(IUserPrincipalityFactory userPrincipalityFactory,
                                                                   ICompletenessCheckerRepository completenessCheckerRepository,
                                                                   IObligationConditionCompletenessCheckerRepository obligationConditionCompletenessCheckerRepository)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _completenessCheckerRepository = completenessCheckerRepository;
            _obligationConditionCompletenessCheckerRepository = obligationConditionCompletenessCheckerRepository;
        }

        [HttpGet]
        [Route("details")]
        public async Task<IActionResult> GetDataTableListAsync(int conditionId)
        {
            // Last_page is set to 0 and Data holds every checker returned, in repository order.
            var model = new ObligationConditionLinkDataTableResponse { Last_page = 0 };

            var list = await _completenessCheckerRepository.GetByConditionAsync(conditionId).ConfigureAwait(false);
            // A checker with Id 5 and Name "Address" becomes Key 5, Value "Address".
            model.Data = list.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)).ToList();

            return Ok(model);
        }

        [HttpPost]
        [Route("")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> AddLink(int conditionId, [FromBody] int completenessCheckerId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();

            // The caller's principalities go with the add; the remove below receives only the two
            // ids.
            await _obligationConditionCompletenessCheckerRepository.AddAsync(conditionId, completenessCheckerId, userPrincipality).ConfigureAwait(false);
            return Ok(true);
        }

        [HttpGet]
        [Route("unselected")]
        public async Task<IActionResult> GetUnselectedAsync(int conditionId)
        {
            var items = await _completenessCheckerRepository.GetNotInConditionAsync(conditionId).ConfigureAwait(false);
            // The response body is the bare sequence of pairs, not the wrapper object used by
            // details.
            return Ok(items.Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        [HttpDelete]
        [Route("{completenessCheckerId:int}")]
        [RoleAuthorize(Role.DESKTOP_ADMINISTRATOR)]
        public async Task<IActionResult> RemoveLink(int conditionId, int completenessCheckerId)
        {
            var userPrincipality = _userPrincipalityFactory.GetPrincipalities();
            // An id that is not linked is still answered with true unless the repository throws.
            await _obligationConditionCompletenessCheckerRepository.RemoveAsync(conditionId, completenessCheckerId).ConfigureAwait(false);
            return Ok(true);
        }
    }
}
