/*
 * Shows the importers page to users with the System role and the UseImporters feature. The
 * controller opts out of selection validation through an attribute. It loads the selectable
 * languages and the default system culture code into an ImportersViewModel, which the view uses
 * for language choices.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Importers;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
    [RoleAuthorize(Role.System)]
    [FeatureAuthorize(FeatureCode.UseImporters)]
    [IgnoreSelectionValidation]
    [Route("Importers")]
    public class ImportersController : BaseController
    {
        private readonly ILanguageManager _languageManager;
        private readonly IOptionsManager _optionsManager;

        public ImportersController(ILanguageManager languageManager, IOptionsManager optionsManager)
        {
            _languageManager = languageManager;
            _optionsManager = optionsManager;
        }

        [HttpGet("")]
        public async Task<ActionResult> Index()
        {
            var model = new ImportersViewModel();

            // AddRange fills the Languages list that the view model provides; this action does not
            // create a new list.
            model.Languages.AddRange(await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false));
            // Separate from the language list, so the view can mark which language is the system
            // default.
            model.DefaultCulture = await _optionsManager.GetDefaultSystemCultureCodeAsync().ConfigureAwait(false);

            return View(model);
        }
    }
}
