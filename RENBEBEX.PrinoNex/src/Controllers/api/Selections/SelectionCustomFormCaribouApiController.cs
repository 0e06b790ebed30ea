/*
 * Serves one custom form, whose key is fixed in both the route and a constant, for a selection. It
 * lists submissions, saves a submission, and takes or releases a submission's checkout lock. Every
 * action follows the same order. It first switches to the route's database when settings hold no
 * user ID or a different database, and reads the principalities again. It then calls the form data
 * or submission manager. It switches back to the captured database before each return, including
 * the conflict return in Checkout.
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
    /// <summary>
    /// The route fixes the form key, so these actions answer only for that key; the key is repeated
    /// in the constant below and parsed from it in each action.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/selections/{selectionId:int}/customforms/3A3ECE9C-0DC5-44F7-8F2F-79A2D0FF0750/submissions")]
    [ObjectAuthorize(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
    [UnchangedCase]
    public class SelectionCustomFormCaribouApiController : ControllerBase
    {
        /// <summary>
        /// Parsed with Guid.Parse in every action; its text must stay the same as the key in the
        /// class route.
        /// </summary>
        public const string CaribouFormKey = "3A3ECE9C-0DC5-44F7-8F2F-79A2D0FF0750"; 

        private readonly ISettings _settings;
        private readonly IFormSubmissionManager _formSubmissionManager;
        private readonly ICustomFormDataManager _customFormDataManager;
        private readonly IDatabaseSwitcher _databaseSwitcher;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SelectionCustomFormCaribouApiController(
            ISettings settings,
            IFormSubmissionManager formSubmissionManager,
            ICustomFormDataManager customFormDataManager,
            IDatabaseSwitcher databaseSwitcher,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _settings = settings;
            _formSubmissionManager = formSubmissionManager;
            _customFormDataManager = customFormDataManager;
            _databaseSwitcher = databaseSwitcher;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet]
        [Route("")]
        public IActionResult Submissions(int databaseId, int selectionId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Kept nullable here, so the comparison with databaseId treats a missing current
            // database as different; the restore below converts null to 0.
            var iCurrentDBID = _settings.CurrentDatabaseID;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }

            // Lists data for the fixed form and the route's selection, passing the settings as
            // they are after any switch.
            var resultSet = _customFormDataManager.ListData(Guid.Parse(CaribouFormKey), selectionId, _settings);

            if(iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok(resultSet);
        }

        [Route("{submissionKey:Guid}")]
        [HttpPost]
        public IActionResult SaveSubmission(int databaseId, [FromBody] CustomFormDataWithJSON pFormData)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var iCurrentDBID = _settings.CurrentDatabaseID;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }

            // The save result carries both a submission ID and a result text; only the text
            // reaches the client.
            var sOut = _formSubmissionManager.Save(userPrincipalities, pFormData);
            string sBack = "";
            // A null submission ID makes the response the literal "NOTCHECKEDOUT" in place of the
            // manager's result text.
            if (sOut.lSubmissionId != null)
            {
                sBack = sOut.sResult;
            }
            else
            {
                sBack = "NOTCHECKEDOUT";
            }
                

            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok(sBack);
        }
        
        [HttpDelete]
        [Route("{submissionKey:Guid}/lock")]
        public IActionResult CancelCheckout(int databaseId, Guid submissionKey)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The route's submissionKey is combined with the fixed form key; the release goes out
            // under the desktop user ID from the principalities read after any switch.
            var customFormKey = Guid.Parse(CaribouFormKey);

            var iCurrentDBID = _settings.CurrentDatabaseID;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }

            _customFormDataManager.CancelCheckout(customFormKey, submissionKey, userPrincipalities.GetDesktopUserId(), _settings);

            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok();
        }

        [HttpPut]
        [Route("{submissionKey:Guid}/lock")]
        public IActionResult Checkout(int databaseId, Guid submissionKey, [FromBody] bool forceCheckout)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var customFormKey = Guid.Parse(CaribouFormKey);

            var iCurrentDBID = _settings.CurrentDatabaseID;
            if ((_settings.MP5UserID == 0) || (iCurrentDBID != databaseId))
            {
                _databaseSwitcher.SwitchTo(databaseId, userPrincipalities);

                userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            }

            // Loads the latest data for the submission and passes forceCheckout through to the
            // manager with the desktop user ID.
            var resultSet = _customFormDataManager.GetLatestData(customFormKey, submissionKey, userPrincipalities.GetDesktopUserId(), forceCheckout, _settings);

            
            var pOut = new CustomFormDataWithJSON();

            // A null checked-out user ID skips the ownership test, so the data is returned as if
            // the caller held the lock.
            if (resultSet.lCheckedOutUserID != null)
            {
                // If another desktop user holds the lock, the database is restored first because
                // the Conflict return skips the restore at the end.
                if (resultSet.lCheckedOutUserID != userPrincipalities.GetDesktopUserId())
                {
                    if (iCurrentDBID != _settings.CurrentDatabaseID)
                        _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

                    return Conflict("Item is checked out to another user - please refresh your screen");
                }
            }


            // Builds the response from the loaded JSON and the two keys as strings, without the
            // checked-out user.
            pOut.sFormData = resultSet.sJSON;
            pOut.sGUID = submissionKey.ToString();
            pOut.sCustomFormKey = customFormKey.ToString();

            if (iCurrentDBID != _settings.CurrentDatabaseID)
                _databaseSwitcher.SwitchTo(iCurrentDBID ?? 0, userPrincipalities);

            return Ok(pOut);
        }
    }
}
