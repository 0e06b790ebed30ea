/*
 * Serves HTTP endpoints for the business areas of one obligation policy. Reads go straight to the
 * condition business area repository, and AutoMapper turns the results into BusinessAreaResponse
 * objects. Create, edit and delete go through the obligation type graph manager instead. No state
 * is kept between requests apart from the injected services, so the actions can be called in any
 * order.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Obligation;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Obligations
{

    /// <summary>
    /// The :int constraints mean a non-numeric databaseId or policyId segment does not match this
    /// route at all. Every action binds policyId or businessAreaId by name from these segments.
    /// </summary>
    [Route("api/{databaseId:int}/policies/{policyId:int}/areas")] 
    [RoleAuthorize(Role.DataManagement | Role.SiteAdmin | Role.Admin | Role.Security)]
    [FeatureAuthorize(FeatureCode.ObligationPolicies)]
    [ApiController]
    public class PolicyBusinessAreaApiController : ControllerBase
    {
        /// <summary>
        /// Write operations use the graph manager. Reads use the repository below, so a change to
        /// one path does not reach the other.
        /// </summary>
        private readonly IObligationTypeGraphManager _obligationTypeGraphManager;
        private readonly IObligationConditionBusinessAreaRepository _obligationConditionBusinessAreaRepository;
        private readonly IMapper _mapper;

        public PolicyBusinessAreaApiController(
            IObligationTypeGraphManager obligationTypeGraphManager
            ,IObligationConditionBusinessAreaRepository obligationConditionBusinessAreaRepository
            ,IMapper mapper)
        {
            _obligationTypeGraphManager = obligationTypeGraphManager;
            _obligationConditionBusinessAreaRepository = obligationConditionBusinessAreaRepository;
            _mapper = mapper;
        }

        [Route("")]
        [HttpGet]
        public async Task<IActionResult> Get(int policyId)
        {
            // All areas of the policy in the route are returned as a collection. An empty
            // repository result maps to an empty collection rather than an error.
            var businessAreas = await _obligationConditionBusinessAreaRepository.GetForAsync(policyId).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<BusinessAreaResponse>>(businessAreas));
        }

        [Route("{businessAreaId:int}")]
        [HttpGet]
        public async Task<IActionResult> GetBusinessAreaAsync(int policyId, int businessAreaId)
        {
            // Both ids are passed, so the lookup is scoped to the policy in the route and not just
            // the area id.
            var businessArea = await _obligationConditionBusinessAreaRepository.GetAsync(policyId, businessAreaId).ConfigureAwait(false);
            return Ok(_mapper.Map<BusinessAreaResponse>(businessArea));
        }


        /// <summary>
        /// The write actions add a RoleAuthorize listing only SiteAdmin, Admin and Security.
        /// DataManagement appears only on the class-level attribute.
        /// </summary>
        [Route("")]
        [HttpPost]
        [RoleAuthorize(Role.SiteAdmin | Role.Admin | Role.Security)]
        public async Task<IActionResult> Post(int policyId,[FromBody] PolicyAreaRequest obligationPolicyAreaRequest)
        {
            // The request's ParentType goes to the manager with the new area. The manager's result
            // is returned unmapped, unlike the GET actions, which map to BusinessAreaResponse.
            var businessArea = await _obligationTypeGraphManager.AddNewObligationBusinessAreaAsync(
                obligationPolicyAreaRequest.Name,
                obligationPolicyAreaRequest.Description,
                policyId,
                obligationPolicyAreaRequest.ParentType).ConfigureAwait(false);
            return Ok(businessArea);
        }

        [Route("{businessAreaId:int}")]
        [HttpPut]
        [RoleAuthorize(Role.SiteAdmin | Role.Admin | Role.Security)]
        public async Task<IActionResult> Put(int businessAreaId, [FromBody] PolicyAreaRequest obligationPolicyAreaRequest)
        {
            // The edit is keyed by businessAreaId alone. Only Name and Description reach the
            // manager, so the request's ParentType has no effect here.
            await _obligationTypeGraphManager.EditBusinessAreaAsync(
                                                                                                    businessAreaId,
                                                                                                    obligationPolicyAreaRequest.Name,
                                                                                                    obligationPolicyAreaRequest.Description).ConfigureAwait(false);
            return Ok();
        }

        [Route("{businessAreaId:int}")]
        [HttpDelete]
        [RoleAuthorize(Role.SiteAdmin | Role.Admin | Role.Security)]
        public async Task<IActionResult> Delete(int businessAreaId)
        {
            // Deletion is keyed by businessAreaId alone and answers with an empty 200 once the
            // manager completes.
            await _obligationTypeGraphManager.DeleteBusinessAreaAsync(businessAreaId).ConfigureAwait(false);
            return Ok();
        }
    }
}
