/*
 * Lists, attaches and detaches the obligation condition types under one business area of a policy.
 * Listing reads the condition type repository by business area id and maps the rows to
 * ObligationConditionTypeResponse. Attaching and detaching both call the graph manager's
 * AddConditionTypeToBusinessAreaAsync. Detaching passes null where the business area id would go.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{
    /// <summary>
    /// The nested template carries policyId and businessAreaId. Only businessAreaId is bound by the
    /// actions below.
    /// </summary>
    [Route("api/{databaseId:int}/policies/{policyId:int}/areas/{businessAreaId:int}/conditiontypes")]
    [RoleAuthorize(Role.DataManagement | Role.SiteAdmin | Role.Admin | Role.Security)]
    [FeatureAuthorize(FeatureCode.ObligationPolicies)]
    [ApiController]
    public class PolicyBusinessAreaConditionTypeApiController : ControllerBase
    {
        private readonly IObligationTypeGraphManager _obligationTypeGraphManager;
        private readonly IObligationConditionTypeRepository _obligationConditionTypeRepository;
        private readonly IMapper _mapper;

        public PolicyBusinessAreaConditionTypeApiController(
            IObligationTypeGraphManager obligationTypeGraphManager
            ,IObligationConditionTypeRepository obligationConditionTypeRepository
            ,IMapper mapper)
        {
            _obligationTypeGraphManager = obligationTypeGraphManager;
            _obligationConditionTypeRepository = obligationConditionTypeRepository;
            _mapper = mapper;
        }

        [Route("")]
        [HttpGet]
        public async Task<IActionResult> GetAsync(int businessAreaId)
        {
            // Condition types are looked up by business area id alone, without the policy id.
            var conditionTypes = await _obligationConditionTypeRepository.GetAsync(businessAreaId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<ObligationConditionTypeResponse>>(conditionTypes));
        }

        /// <summary>
        /// The body is a bare integer, so a client sends a JSON number such as 42 rather than an
        /// object.
        /// </summary>
        [Route("")]
        [HttpPost]
        [RoleAuthorize(Role.SiteAdmin | Role.Admin | Role.Security)]
        public async Task<IActionResult> Post(
            int businessAreaId,
            [FromBody] int conditionTypeId)
        {
            // Argument order is condition type first, then business area. The manager's return
            // value is sent back unmapped.
            var conditionTypes = await _obligationTypeGraphManager.AddConditionTypeToBusinessAreaAsync(
                conditionTypeId,
                businessAreaId).ConfigureAwait(false);

            return Ok(conditionTypes);
        }

        [Route("{conditionTypeId:int}")]
        [HttpDelete]
        [RoleAuthorize(Role.SiteAdmin | Role.Admin | Role.Security)]
        public async Task<IActionResult> Delete(
            int conditionTypeId)
        {
            // Removal reuses the attach call with null for the business area. The condition type
            // is named only by conditionTypeId from the route.
            await _obligationTypeGraphManager.AddConditionTypeToBusinessAreaAsync(
                conditionTypeId,
                null).ConfigureAwait(false);

            return Ok();
        }
    }
}
