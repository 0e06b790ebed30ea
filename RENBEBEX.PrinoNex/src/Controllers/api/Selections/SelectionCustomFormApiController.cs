/*
 * Saves a posted custom form for a selection against the database named in the route, using the
 * form key from the route only for matching. If settings hold no user ID or point at another
 * database, it switches to the requested database and reads the principalities again. It then
 * saves through the submission manager, switches back to the captured database if the current one
 * changed, and returns the manager's result.
 */
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Databases;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [ApiController]
    [Route("api/{databaseId:int}/selections/{selectionId:int}/customforms/{formKey:Guid}")]
    [ObjectAuthorize(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
    public class SelectionCustomFormApiController : ControllerBase
    {
        private readonly ISettings _settings;
        private readonly IFormSubmissionManager _formSubmissionManager;
        private readonly IDatabaseSwitcher _databaseSwitcher;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionCustomFormApiController(
            ISettings settings,
            IFormSubmissionManager formSubmissionManager,
            IDatabaseSwitcher databaseSwitcher,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _settings = settings;
            _formSubmissionManager = formSubmissionManager;
            _databaseSwitcher = databaseSwitcher;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpPost]
        public IActionResult UploadForm(int databaseId, [FromBody] CustomFormData customFormData)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // A missing current database counts as 0; with none set, a request for database 5
            // compares 0 with 5 and triggers the switch.
            var iCurrentDBID = _settings.CurrentDatabaseID ?? 0;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                // Read again so the save runs with principalities obtained after the switch, not
                // the ones read beforehand.
                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }
            var sBack = _formSubmissionManager.Save(userPrincipalities, customFormData);

            // Compares the captured ID with the settings' current value, so the restore happens
            // whenever the switch above changed the current database.
            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID, userPrincipalities);

            return Ok(sBack);
        }
    }
}
