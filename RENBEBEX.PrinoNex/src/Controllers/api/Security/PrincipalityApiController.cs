/*
 * Lets gateway administrators list the object types available to a given principality, as pairs of
 * enum value and translated name. The types come from a repository. The current object access
 * options are then read, and one of Selection or SelectionFolder is removed before translation.
 * The route databaseId is not read by the action.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security
{
    [Route("api/{databaseId}/principality")]
    [ApiController]
    [RoleAuthorize(Role.GatewayAdmin)]
    public class PrincipalityApiController : ControllerBase
    {
        private readonly IPrincipalityObjectTypeRepository _principalityObjectTypeRepository;
        private readonly ITranslationService _translationService;
        private readonly IObjectAccessOptionsRepository _objectAccessOptionsRepository;

        public PrincipalityApiController(
            IPrincipalityObjectTypeRepository principalityObjectTypeRepository,
            ITranslationService translationService,
            IObjectAccessOptionsRepository objectAccessOptionsRepository)
        {
            _principalityObjectTypeRepository = principalityObjectTypeRepository;
            _translationService = translationService;
            _objectAccessOptionsRepository = objectAccessOptionsRepository;
        }

        [HttpGet]
        [Route("{principality}/objecttypes")]
        public async Task<IActionResult> GetObjectTypesAsync(Principality principality)
        {
            // The principality is bound from the route segment, by name or by numeric value.
            var types = await _principalityObjectTypeRepository.GetObjectTypesAsync(principality).ConfigureAwait(false);
            var accessOptions = await _objectAccessOptionsRepository.GetAsync().ConfigureAwait(false);
            // Selection and SelectionFolder are offered as alternatives: which one is hidden depends
            // on the ManageSelectionsByFolder option.
            if (accessOptions.ManageSelectionsByFolder)
            {
                // Where is deferred. The filter runs only when the final Select is enumerated
                // during serialization.
                types = types.Where(x => x != ObjectType.Selection);
            }
            else
            {
                types = types.Where(x => x != ObjectType.SelectionFolder);
            }
			// The key is the enum's integer value, and the translation key is the enum member's
			// name.
			return Ok(types.Select(x => new KeyValuePair<int, string>((int)x, _translationService.GetTranslation(x.ToString()))));
        }
    }
}
