/*
 * Lists action plan types three ways: all of them, breach plan types and site plan types, each
 * read straight from the repository. The full and site lists come back as key/value pairs whose
 * values go through the translation service. The breach list is returned untranslated.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.ActionCentre
{
    /// <summary>
    /// FeatureAuthorize on the class applies to all three actions.
    /// </summary>
    [Route("api/{databaseId:int}/actionplantypes")]
    [FeatureAuthorize(FeatureCode.ThresholdsAndActions)]
    [ApiController]
    public class ActionPlanTypeApiController : ControllerBase
    {
        private readonly IActionPlanTypeRepository _actionPlanTypeRepository;
        private readonly ITranslationService _translationService;

        public ActionPlanTypeApiController(IActionPlanTypeRepository actionPlanTypeRepository, ITranslationService translationService)
        {
            _actionPlanTypeRepository = actionPlanTypeRepository;
            _translationService = translationService;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAllAsync()
        {
            var actionPlanTypes = await _actionPlanTypeRepository.GetAllPlanTypesAsync().ConfigureAwait(false);

            // Keys stay as they are and only values are translated: a pair with Key 3 comes back
            // with Key 3 and its Value replaced by the translation of the stored value. Select is
            // deferred, so the translation runs when the response is serialized.
            return Ok(actionPlanTypes.Select(item => new KeyValuePair<int, string>(item.Key, _translationService.GetTranslation(item.Value))));
        }

        [HttpGet("breach")]
        public async Task<IActionResult> GetBreachPlansAsync()
        {
            var breachPlanTypes = await _actionPlanTypeRepository.GetBreachPlanTypesAsync().ConfigureAwait(false);

            // Unlike the other two lists, these values are not passed through the translation
            // service.
            return Ok(breachPlanTypes);
        }

        [HttpGet("site")]
        public async Task<IActionResult> GetSitePlansAsync()
        {
            var sitePlanTypes = await _actionPlanTypeRepository.GetSitePlanTypesAsync().ConfigureAwait(false);

            // Built the same way as the full list, so site plan type names also come back
            // translated.
            return Ok(sitePlanTypes.Select(item => new KeyValuePair<int, string>(item.Key, _translationService.GetTranslation(item.Value))));
        }
    }
}
