/*
 * Serves one read-only endpoint that returns all sample-type special rules as id/name pairs
 * straight from the repository, with no mapping and no filtering by caller.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTypes
{
    [Route("api/{databaseId:int}/sampletypespecialrules")]
    [ApiController]
    public class SampleTypeSpecialRuleApiController : ControllerBase
    {
        #region Fields
        private readonly ISampleTypeSpecialRuleRepository _sampleTypeSpecialRuleRepository;
        #endregion

        #region Constructor
        public SampleTypeSpecialRuleApiController(ISampleTypeSpecialRuleRepository sampleTypeSpecialRuleRepository)
        {
            _sampleTypeSpecialRuleRepository = sampleTypeSpecialRuleRepository;
        }
        #endregion

        #region Methods
        [HttpGet("")]
        public async Task<IActionResult> GetAsync()
        {
            // The repository's pairs go to the client unchanged, so an empty sequence is
            // serialized as an empty JSON array.
            IEnumerable<KeyValuePair<int, string>> specialRules = await _sampleTypeSpecialRuleRepository.GetAllAsync().ConfigureAwait(false);
            return Ok(specialRules);
        }
        #endregion
    }
}
