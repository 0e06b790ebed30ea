/*
 * Serves the threshold rules of one selection over HTTP: the single action passes the selectionId
 * route value to the threshold rule repository and returns whatever it yields as an Ok result. The
 * class-level feature and object authorization attributes apply to the action.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// The selectionId segment name is what ObjectAuthorize looks up and what GetAsync binds, so
    /// renaming it must change all three together.
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/thresholdrules")]
    [FeatureAuthorize(FeatureCode.SelectionManagement)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionThresholdRuleApiController : ControllerBase
    {
        private IThresholdRuleRepository _thresholdRuleRepository;

        public SelectionThresholdRuleApiController(IThresholdRuleRepository thresholdRuleRepository)
        {
            _thresholdRuleRepository = thresholdRuleRepository;
        }

        [Route("")]
        public async Task<IActionResult> GetAsync(int selectionId)
        {
            var rules = await _thresholdRuleRepository.GetBySelectionAsync(selectionId).ConfigureAwait(false);
            return Ok(rules);
        }
    }
}
