/*
 * Signs a desktop user into the web application through a passthrough session. The GET action
 * shows a form with the databases, languages and product version. The POST action checks the
 * choices and, in local authentication mode, that the user exists. It then signs out any current
 * web user, opens a passthrough session for the chosen database and user, and redirects to a
 * signin URL carrying the session GUID, server, database, language and a return path chosen from
 * the destination. LoadViewModelAsync fills the form's lists each time the form is shown again.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Models.ViewModels;
using RENBEBEX.PrinoNex.Services;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// No signed-in user is needed here; the POST action signs out any existing web user itself.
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

        public DesktopSigninController(
            IMapper mapper,
            IDataDatabaseRepository dataDatabaseRepository,
            IAuthenticationManager authenticationManager,
            IDesktopPassthroughRepository desktopPassthroughRepository,
            ILanguageManager languageManager,
            IVersionService versionService,
            IAppSettings appSettings,
            IUserManager userManager)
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

		[Route("desktop")]
		[HttpGet]
		public async Task<ActionResult> DesktopSignin()
		{
			var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

			var viewModel = await LoadViewModelAsync(databases).ConfigureAwait(false);

			return View(viewModel);
		}

		[Route("desktop")]
		[HttpPost]
		public async Task<ActionResult> DesktopSignin(DesktopSigninViewModel viewModel)
		{
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

			// The database list is loaded before validation because both the redisplayed form and
			// the redirect's server and database names need it.
			var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

            //Not sure why view model validation isn't picking up all errors, anyway.
            //need to check here:
			if (!SelectionValid(viewModel) || !ModelState.IsValid)
			{
				// Passing the posted model back keeps the user's entries, but LoadViewModelAsync
				// resets LanguageSelected to the current culture.
				viewModel = await LoadViewModelAsync(databases, viewModel).ConfigureAwait(false);

				return View(viewModel);
			}

            // Only in local authentication mode is the user name looked up in the user store; an
            // unknown name goes to the no-access message page.
            if (_appSettings.AuthenticationMode == AuthenticationMode.Local)
			{
				GatewayUser user = await _userManager.GetUserAsync(viewModel.UserName).ConfigureAwait(false);

                if (user == null)
                {
                    return RedirectToRoute("Default", new { controller = NameHelper.Controller(nameof(MessageController)), action = nameof(MessageController.NoAccessAsync) });
                }
			}

            if (HttpContext != null)
            {
                if (User != null && User.Identity.IsAuthenticated)
                {
                    // An existing web sign-in is ended first, so the passthrough sign-in that
                    // follows starts from no signed-in user.
                    await _authenticationManager.SignOutAsync(HttpContext).ConfigureAwait(false);
                }
            }

            string redirect;
            try
            {
                // If no database matches the selected id, the name and server stay null, and
                // string.Format writes them as empty values in the redirect.
                string desktopSigninDatabaseName = databases.FirstOrDefault(x => x.Id == viewModel.DatabaseSelected)?.DatabaseName;
                string desktopSigninDatabaseServer = databases.FirstOrDefault(x => x.Id == viewModel.DatabaseSelected)?.Server;
                int databaseId = viewModel.DatabaseSelected;
                string machineName = Environment.MachineName;
                // Opens the passthrough session for this database, this user and this server's
                // machine name; its GUID is handed on in the redirect. A SqlException from here on
                // is caught below and shown on the form.
                Guid passthroughId = _desktopPassthroughRepository.SetupSession(databaseId, viewModel.UserName, machineName);
                string returnUrl = "";
                // Maps the destination to a return path; the two corrective-action pages also use
                // SelectionId, which SelectionValid requires for them.
                switch (viewModel.Destination)
                {
                    case DesktopSigninDestination.Thresholds:
                        returnUrl = "/ControlPanel/Thresholds/";
                        break;
                    case DesktopSigninDestination.ObligationsTemplate:
                        returnUrl = "/Obligations";
                        break;
                    case DesktopSigninDestination.ObligationsSchedule:
                        returnUrl = "/ObligationItemsAdmin";
                        break;
                    case DesktopSigninDestination.RegulationsEditByFilter:
                        returnUrl = "/policies";
                        break;
                    case DesktopSigninDestination.RegulationsEditBySubject:
                        returnUrl = "/ControlPanel/ObjectManagement/policymanagement/policies";
                        break;
                    case DesktopSigninDestination.CorrectiveActionStatus:
                        returnUrl = "/ActionPlans";
                        break;
                    case DesktopSigninDestination.CorrectiveActionBreach:
                        returnUrl = $"/ActionPlans/MPBreaches/{viewModel.SelectionId}";
                        break;
                    case DesktopSigninDestination.CorrectiveActionSite:
                        returnUrl = $"/ActionPlans/MPSiteActionPlans/{viewModel.SelectionId}";
                        break;
                    case DesktopSigninDestination.EmailProcessor:
                        returnUrl = $"/EmailProcessor/MPEmails";
                        break;
                    // Any destination not listed above sends the user back to this signin page.
                    default:
                        returnUrl = "/signin/desktop";
                        break;
                }
                // Example: Thresholds with session GUID g, server S, database D and language en-GB
                // gives
                // signin?returnUrl=/ControlPanel/Thresholds/&GUID=g&Server=S&DB=D&Lang=en-GB.
                redirect = string.Format(CultureInfo.InvariantCulture, "signin?returnUrl={0}&GUID={1}&Server={2}&DB={3}&Lang={4}",
                    returnUrl, passthroughId, desktopSigninDatabaseServer, desktopSigninDatabaseName, viewModel.LanguageSelected);
            }
            catch(SqlException ex)
            {
				// The form is rebuilt from an empty model here, so the user's entries are lost;
				// the SQL error text is added as an error for the whole model.
				viewModel = await LoadViewModelAsync(databases).ConfigureAwait(false);
                
                ModelState.AddModelError("", ex.Message);
                return View(viewModel);
            }

            return Redirect(redirect);
		}

		/// <summary>
		/// Only the Breach and Site corrective-action destinations need a selection; for them a
		/// null or zero SelectionId adds a model error and returns false, and all other
		/// destinations pass.
		/// </summary>
		private bool SelectionValid(DesktopSigninViewModel viewModel)
		{
			DesktopSigninDestination[] selectionRequired = { DesktopSigninDestination.CorrectiveActionBreach, DesktopSigninDestination.CorrectiveActionSite };
			if (Array.Exists(selectionRequired, x => x == viewModel.Destination))
			{
				if(viewModel.SelectionId == 0 || viewModel.SelectionId == null)
				{
					ModelState.AddModelError("", "The Selection field is required.");
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// Fills the lists the view needs, on the given model or on a new one; the databases are
        /// mapped to select-list items through AutoMapper.
        /// </summary>
        private async Task<DesktopSigninViewModel> LoadViewModelAsync(System.Collections.Generic.IEnumerable<Database> databases, DesktopSigninViewModel viewModel = null)
        {
            if (viewModel == null)
                viewModel = new DesktopSigninViewModel();

            viewModel.Languages = (await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false)).ToList();
            viewModel.Databases = _mapper.Map<System.Collections.Generic.IEnumerable<Microsoft.AspNetCore.Mvc.Rendering.SelectListItem>>(databases);
            // The language choice always starts at the current thread culture, for example en-GB,
            // even when a posted model is being filled again.
            viewModel.LanguageSelected = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            viewModel.WebVersion = _versionService.GetProductVersion();
            return viewModel;
        }
	}
}
