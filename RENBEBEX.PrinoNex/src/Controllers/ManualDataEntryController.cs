/*
 * Renders the manual data entry page for normal users with the UseManualDataEntry feature. The
 * page can be tied to a selection. When a positive selection id is given, the user must have
 * permission on it and it must be permanent; otherwise they are sent to the selections page. The
 * view reads its settings from ViewBag: the sample point name column, the culture, the database,
 * the temporary filter selection and the desktop user id.
 */
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL;
using System.Web;

namespace RENBEBEX.PrinoNex.Controllers
{
    [RoleAuthorize(Role.Normal)]
    [FeatureAuthorize(FeatureCode.UseManualDataEntry)]
    [Route("ManualDataEntry")]
    public class ManualDataEntryController : BaseController
    {
        private readonly IDataEntryOptionsRepository _dataEntryOptionsRepository;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly ISelectionDetailsRepository _selectionDetailsRepository;
        private readonly IUserConfigurationManager _userConfigurationManager;
        private readonly ISettings _settings;

        public ManualDataEntryController(IDataEntryOptionsRepository dataEntryOptionsRepository, IObjectAccessRepository objectAccessRepository, ISelectionDetailsRepository selectionDetailsRepository, IUserConfigurationManager userConfigurationManager, ISettings settings)
        {
            _dataEntryOptionsRepository = dataEntryOptionsRepository;
            _objectAccessRepository = objectAccessRepository;
            _selectionDetailsRepository = selectionDetailsRepository;
            _userConfigurationManager = userConfigurationManager;
            _settings = settings;
        }

        [HttpGet("")]
        [HttpGet("Index")]
        public async Task<ActionResult> IndexAsync(int selID, bool fromDataEntry)
        {
            // The user's principalities are used for the permission check, the selection id read
            // and write, and the desktop user id, so they are fetched once.
            var userPrincipalities = UserPrincipalityFactory.GetPrincipalities();

            if (selID > 0)
            {
                var selection = await _selectionDetailsRepository.GetDetailsAsync(selID).ConfigureAwait(false);
                var hasPermission = await _objectAccessRepository.CheckPermissionAsync(userPrincipalities, BOL.Domain.Enums.Objects.ObjectType.Selection, selID).ConfigureAwait(false);

                // A temporary selection is refused even when the user has access to it.
                if (!hasPermission || !selection.IsPermanentSelection)
                    return Redirect("/Pages/Selections?noAccess=true");
            }

            // Records selID as the user's current selection only when the request comes from data
            // entry, including a selID of 0.
            if (fromDataEntry)
                await _userConfigurationManager.SetCurrentSelectionIdAsync(userPrincipalities, selID).ConfigureAwait(false);

            var dataEntryOptions = await _dataEntryOptionsRepository.GetAsync().ConfigureAwait(false);

            // Tells the view which sample point name field to show, long or short, based on the
            // data entry options.
            ViewBag.sDisplayName = dataEntryOptions.UseSamplePointLongName ? "sLongName" : "sShortName";
            ViewBag.fromDataEntry = fromDataEntry;
            ViewBag.SelectionID = selID;
            ViewBag.CultureKey = Thread.CurrentThread.CurrentUICulture.Name;
            ViewBag.DatabaseID = _settings.CurrentDatabaseID;
            // The temporary selection id is passed to the view apart from SelectionID, so the view
            // gets both values.
            ViewBag.FilterSelectionID = await _userConfigurationManager.GetTemporarySelectionIdAsync(userPrincipalities).ConfigureAwait(false);
            ViewBag.MP5UserID = userPrincipalities.GetDesktopUserId();

            return View();
        }
    }
}
