/*
 * Runs the desktop sign-in form: the GET action shows databases and selectable languages, and the
 * POST action checks the input, creates a passthrough session and redirects to a relative signin
 * URL carrying the session GUID. The POST checks the selection rule and model state first, then
 * checks that the user exists in Windows mode, signs out any current session, and builds the
 * redirect from the chosen destination. LoadViewModelAsync fills the form lists for the first
 * display and for both error paths. The database list is read once per request and used both for
 * the form and for finding the selected server and database name.
 */
using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Passthrough;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using RENBEBEX.PrinoNex.Controllers.Infrastructure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Security
{
    /// <summary>
    /// The page must be reachable before the user is signed in, so the whole controller opts out of
    /// authorization.
    /// </summary>
    [AllowAnonymous]
    [Route("signin")]
    public class DesktopSigninController : Controller
    {
        private readonly IMapper _mapper;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly IAuthenticationManager _authenticationManager;
        private readonly IDesktopPassthroughRepository _desktopPassthroughRepository;
        private readonly ILanguageManager _languageManager;
        private readonly IVersionService _versionService;
        private readonly IAppSettings _appSettings;
        private readonly IUserManager _userManager;

        public DesktopSigninController(IMapper mapper, IDataDatabaseRepository dataDatabaseRepository,
            IAuthenticationManager authenticationManager, IDesktopPassthroughRepository desktopPassthroughRepository,
            ILanguageManager languageManager, IVersionService versionService, IAppSettings appSettings, IUserManager userManager)
        {
            _mapper = mapper;
            _dataDatabaseRepository = dataDatabaseRepository;
            _authenticationManager = authenticationManager;
            _desktopPassthroughRepository = desktopPassthroughRepository;
            _languageManager = languageManager;
            _versionService = versionService;
            _appSettings = appSettings;
            _userManager = userManager;
        }

        [HttpGet("desktop")]
        public async Task<ActionResult> DesktopSigninAsync()
        {
            // windows auth mode cannot use this page - return error
            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
            {
                // Only the GET action redirects here; the POST action instead lets Windows mode
                // through after confirming the user exists.
                return RedirectToAction("NotAvailableInWinAuth", "Message");
            }

            var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

            var viewModel = await LoadViewModelAsync(databases).ConfigureAwait(false);

            return View(viewModel);
        }

        [HttpPost("desktop")]
        public async Task<ActionResult> DesktopSigninAsync(DesktopSigninViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            // Loaded before validation because the invalid-form path needs it to rebuild the form
            // and the success path needs it to find the server and database name.
            var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

            // form is invalid
            if (!SelectionValid(viewModel) || !ModelState.IsValid)
            {
                // The posted model is reused so the user's entries stay, but LoadViewModelAsync
                // resets LanguageSelected to the current thread culture.
                viewModel = await LoadViewModelAsync(databases, viewModel).ConfigureAwait(false);
                return View(viewModel);
            }

            // windows auth - check user exists
            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
            {
                // A user name with no matching user ends the sign-in with a redirect to the
                // NoAccess message action, before any session is touched.
                if (await _userManager.GetUserAsync(viewModel.UserName).ConfigureAwait(false) == null)
                {
                    return RedirectToRoute("Default", new { controller = NameHelper.Controller(nameof(MessageController)), action = nameof(MessageController.NoAccessAsync) });
                }
            }

            // close existing session
            if (HttpContext != null && User != null && User.Identity.IsAuthenticated)
            {
                // Any authenticated session on this request is ended before the passthrough
                // session for the chosen database is created.
                await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);
            }

            try
            {
                // detect destination
                var database = databases.FirstOrDefault(x => x.Id == viewModel.DatabaseSelected)?.DatabaseName;
                // If no database has the selected id, both lookups give null and string.Format
                // writes Server and DB as empty values.
                var server = databases.FirstOrDefault(x => x.Id == viewModel.DatabaseSelected)?.Server;
                var databaseId = viewModel.DatabaseSelected;
                // This is the name of the machine running the web process, not of the client's
                // machine.
                var workstation = Environment.MachineName;
                // The returned GUID is the only link the redirect carries to this session; a
                // SqlException from this call or elsewhere in the block is caught below.
                var passthroughGuid = _desktopPassthroughRepository.SetupSession(databaseId, viewModel.UserName, workstation);
                var returnUrl = "";
                // Breaches and SiteActionPlans add the selection id to the path, so SelectionId 42
                // with Breaches gives "/ActionPlans/MPBreaches/42"; any unlisted destination sends
                // the user back to this sign-in page.
                switch (viewModel.Destination)
                {
                    case DesktopSigninDestination.Thresholds:
                        returnUrl = "/ControlPanel/Thresholds/";
                        break;
                    case DesktopSigninDestination.Obligations:
                        returnUrl = "/Obligations";
                        break;
                    case DesktopSigninDestination.ObligationItemsAdmin:
                        returnUrl = "/ObligationItemsAdmin";
                        break;
                    case DesktopSigninDestination.PolicyDashboard:
                        returnUrl = "/policies";
                        break;
                    case DesktopSigninDestination.PolicyById:
                        returnUrl = "/ControlPanel/ObjectManagement/policymanagement/policies";
                        break;
                    case DesktopSigninDestination.ActionPlans:
                        returnUrl = "/ActionPlans";
                        break;
                    case DesktopSigninDestination.Breaches:
                        returnUrl = $"/ActionPlans/MPBreaches/{viewModel.SelectionId}";
                        break;
                    case DesktopSigninDestination.SiteActionPlans:
                        returnUrl = $"/ActionPlans/MPSiteActionPlans/{viewModel.SelectionId}";
                        break;
                    case DesktopSigninDestination.EmailProcessor:
                        returnUrl = "/EmailProcessor/MPEmails";
                        break;
                    default:
                        returnUrl = "/signin/desktop";
                        break;
                }

                // The URL is relative, formatted with the invariant culture; with returnUrl
                // "/Obligations" it reads
                // "signin?returnUrl=/Obligations&GUID=...&Server=...&DB=...&Lang=..." using the
                // posted language.
                var redirect = string.Format(CultureInfo.InvariantCulture, "signin?returnUrl={0}&GUID={1}&Server={2}&DB={3}&Lang={4}", returnUrl, passthroughGuid, server, database, viewModel.LanguageSelected);
                return Redirect(redirect);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Unlike the invalid-form path, a fresh model is built here, so the posted entries
                // are dropped and only the SQL error message is shown as a form-level error.
                viewModel = await LoadViewModelAsync(databases).ConfigureAwait(false);
                ModelState.AddModelError("", e.Message);
                return View(viewModel);
            }
        }

        /// <summary>
        /// Only Breaches and SiteActionPlans need a selection id: with either one, a SelectionId of
        /// null or 0 adds "The Selection field is required." and returns false, while every other
        /// destination passes.
        /// </summary>
        private bool SelectionValid(DesktopSigninViewModel viewModel)
        {
            var requiredDestinations = new[]
            {
                DesktopSigninDestination.Breaches, DesktopSigninDestination.SiteActionPlans
            };


            if (Array.Exists(requiredDestinations, x => x == viewModel.Destination) &&
                (viewModel.SelectionId == 0 || viewModel.SelectionId == null))
            {
                ModelState.AddModelError("", "The Selection field is required.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a model when none is given, then overwrites Languages, Databases,
        /// LanguageSelected and WebVersion on it; other posted fields are kept.
        /// </summary>
        private async Task<DesktopSigninViewModel> LoadViewModelAsync(IEnumerable<Database> databases,
            DesktopSigninViewModel viewModel = null)
        {
            if (viewModel == null)
            {
                viewModel = new DesktopSigninViewModel();
            }

            var languages = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);

            viewModel.Languages = languages.ToList();
            // AutoMapper turns each database into a SelectListItem, so the map between Database
            // and SelectListItem must be configured.
            viewModel.Databases = _mapper.Map<IEnumerable<Microsoft.AspNetCore.Mvc.Rendering.SelectListItem>>(databases);
            viewModel.LanguageSelected = Thread.CurrentThread.CurrentCulture.Name;
            viewModel.WebVersion = _versionService.GetProductVersion();

            return viewModel;
        }
    }
}
