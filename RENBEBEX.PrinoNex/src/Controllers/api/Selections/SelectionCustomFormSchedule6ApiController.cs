/*
 * Checks out and uploads one fixed custom form for a selection, keyed by an action plan task ID in
 * the route. Both actions switch to the route's database when settings hold no user ID or another
 * database, and read the principalities again. They then call the form manager and switch back to
 * the captured database before returning its output.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.CustomForms;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Databases;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// The form key is part of the route, so both actions below serve only that form.
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/customforms/4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF")]
    [ApiController]
    [UnchangedCase]
    public class SelectionCustomFormSchedule6ApiController : ControllerBase
    {
        private readonly ISettings _settings;
        private readonly ISchedule6FormManager _schedule6FormManager;
        private readonly IDatabaseSwitcher _databaseSwitcher;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionCustomFormSchedule6ApiController(
            ISettings settings,
            ISchedule6FormManager schedule6FormManager,
            IDatabaseSwitcher databaseSwitcher,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _settings = settings;
            _schedule6FormManager = schedule6FormManager;
            _databaseSwitcher = databaseSwitcher;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet]
        [Route("{actionPlanTaskId:int}")]
        public IActionResult Checkout(int databaseId, int actionPlanTaskId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var iCurrentDBID = _settings.CurrentDatabaseID;
            // A null current database ID compares as different from any route ID, so it always
            // leads to a switch.
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }


            // Passes false as the third argument and the username of the user from the
            // principalities; the null-forgiving operator assumes GetUser returns a user here.
            var output = _schedule6FormManager.Checkout(databaseId, actionPlanTaskId, false, userPrincipalities.GetUser()!.Username);

            // The restore uses 0 when no database was set before the request.
            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok(output);
        }

        [HttpPost]
        [Route("{actionPlanTaskId:int}")]
        public IActionResult UploadForm(int databaseId, int actionPlanTaskId, [FromBody] BOL.ClientData.CustomForms.ActionPlanSchedule6Data formData)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var iCurrentDBID = _settings.CurrentDatabaseID;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }

            // The route's database and task IDs go in separately from the body, so the manager
            // receives both.
            var output = _schedule6FormManager.UploadForm(userPrincipalities, databaseId, actionPlanTaskId, formData);

            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok(output);
        }
    }
}
