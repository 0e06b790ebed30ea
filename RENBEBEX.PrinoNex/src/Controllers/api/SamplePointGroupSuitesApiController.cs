/*
 * Reads and changes which variable suites belong to a sample point group. Every action takes the
 * group id from the route and passes it straight to the variable suite repository. Assign and
 * unassign answer true after their awaited call finishes.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// The databaseId route segment is bound by no action here; only samplePointGroupId and suiteId
    /// reach the repository.
    /// </summary>
    [Route("api/{databaseId:int}/samplepointgroups/{samplePointGroupId:int}/suites")]
    [ApiController]
    [UnchangedCase]
    public class SamplePointGroupSuitesApiController : ControllerBase
    {
        private readonly IVariableSuiteRepository _variableSuiteRepository;

        public SamplePointGroupSuitesApiController(IVariableSuiteRepository variableSuiteRepository)
        {
            _variableSuiteRepository = variableSuiteRepository;
        }

        /// <summary>
        /// The two read actions carry no role or feature attribute of their own.
        /// </summary>
        [HttpGet]
        [Route("unassigned")]
        public async Task<IActionResult> GetUnassignedVariableSuitesAsync(int samplePointGroupId)
        {
            var results = await _variableSuiteRepository.GetUnassignedSuitesForGroupAsync(samplePointGroupId).ConfigureAwait(false);
            return Ok(results);
        }

        [HttpGet]
        [Route("")]
        public async Task<IActionResult> GetAssignedVariableSuitesAsync(int samplePointGroupId)
        {
            var results = await _variableSuiteRepository.GetAssignedSuitesForGroupAsync(samplePointGroupId).ConfigureAwait(false);
            return Ok(results);
        }

        [HttpPut]
        [Route("")]
        [RoleAuthorize(RoleRequired = Role.CanModifyData)]
        [FeatureAuthorize(new FeatureCode[] { FeatureCode.AdministrationOptions })]
        public async Task<IActionResult> AssignSuiteToGroupAsync(int samplePointGroupId, [FromBody] int suiteId)
        {
            await _variableSuiteRepository.AssignSuiteToGroupAsync(samplePointGroupId, suiteId).ConfigureAwait(false);

            return Ok(true);
        }

        [HttpDelete]
        [Route("{suiteId:int}")]
        [RoleAuthorize(RoleRequired = Role.CanModifyData)]
        [FeatureAuthorize(new FeatureCode[] { FeatureCode.AdministrationOptions })]
        public async Task<IActionResult> UnassignSuiteFromGroupAsync(int samplePointGroupId, int suiteId)
        {
            await _variableSuiteRepository.UnassignSuiteFromGroupAsync(samplePointGroupId, suiteId).ConfigureAwait(false);

            return Ok(true);
        }
    }
}
