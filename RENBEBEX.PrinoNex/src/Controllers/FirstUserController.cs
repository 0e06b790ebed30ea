/*
 * Serves the anonymous first-run page that activates the product licence and creates the first
 * administrator account, while no user other than "_superuser" exists. The GET action fills a
 * FirstUserViewModel and saves its ShowFeatureKey flag in TempData. The POST action reads that
 * flag back and passes the codes to the activation manager. On Success it creates the user through
 * CreateFirstUserAsync and signs them in. On any failure it adds model errors, fills the model
 * again and re-renders the form, saving the flag for the next post.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Models.ViewModels.FirstUser;
using RENBEBEX.PrinoNex.Services.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Hosting;
using System.Linq;
using System.Threading.Tasks;
using IAuthenticationManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IAuthenticationManager;
using IRoleManager = RENBEBEX.BOL.Interfaces.Managers.Users.IRoleManager;

namespace RENBEBEX.PrinoNex.Controllers
{
    [Route("firstuser")]
    [AllowAnonymous]
    public class FirstUserController : Controller
    {
        /// <summary>
        /// TempData key that carries the ShowFeatureKey flag from one render to the next post, so
        /// the value comes from the server instead of the submitted form.
        /// </summary>
        private const string ShowFeatureKey = "ShowFeatureKey";
        private readonly IAppSettings _appSettings;
        private readonly ILanguageManager _languageManager;
        private readonly ILanguageService _languageService;
        private readonly IVersionService _versionService;
        private readonly ILicenceActivationManager _licenceActivationManager;
        private readonly IActivationManager _activationManager;
        private readonly ITranslationService _translationService;
        private readonly IUserEditingManager _userEditingManager;
        private readonly IAuthenticationManager _authenticationManager;
        private readonly IAuthenticationHelperService _authenticationHelperService;
        private readonly IRoleManager _roleManager;
        private readonly ISettings _settings;
        private readonly IHostEnvironment _hostEnvironment;
        private readonly IUserManager _userManager;

        public FirstUserController(IAppSettings appSettings, ILanguageManager languageManager, ILanguageService languageService, IVersionService versionService, ILicenceActivationManager licenceActivationManager, IActivationManager activationManager, ITranslationService translationService, IUserEditingManager userEditingManager, IAuthenticationManager authenticationManager, IAuthenticationHelperService authenticationHelperService, IRoleManager roleManager, ISettings settings, IHostEnvironment hostEnvironment, IUserManager userManager)
        {
            _appSettings = appSettings;
            _languageManager = languageManager;
            _languageService = languageService;
            _versionService = versionService;
            _licenceActivationManager = licenceActivationManager;
            _activationManager = activationManager;
            _translationService = translationService;
            _userEditingManager = userEditingManager;
            _authenticationManager = authenticationManager;
            _authenticationHelperService = authenticationHelperService;
            _settings = settings;
            _hostEnvironment = hostEnvironment;
            _userManager = userManager;
            _roleManager = roleManager;
        }

        /// <summary>
        /// Shows the setup form; once a real user exists the page is closed and the visitor is sent
        /// to sign-in.
        /// </summary>
        [HttpGet("")]
        public async Task<ActionResult> Index()
        {
            var users = await _userManager.GetUsersAsync().ConfigureAwait(false);
            // Any username other than "_superuser" means setup is done, so this check also applies
            // to an empty user list: with no users the form is shown.
            if (users.Any(x => x.Username != "_superuser"))
            {
                return Redirect("~/signin");
            }
            var model = new FirstUserViewModel();

            await PopulateViewModelAsync(model).ConfigureAwait(false);

            // Saved after population so the POST can restore it; TempData keeps it for one
            // following request.
            TempData[ShowFeatureKey] = model.ShowFeatureKey;

            return View(model);
        }

        /// <summary>
        /// Handles setup submission: the same existing-user guard, then activation, user creation
        /// and sign-in, in that order.
        /// </summary>
        [HttpPost("")]
        public async Task<ActionResult> Index(FirstUserViewModel model)
        {
            var existingUsers = await _userManager.GetUsersAsync().ConfigureAwait(false);
            // Repeated here because a direct POST would otherwise bypass the GET guard and create
            // another admin.
            if (existingUsers.Any(x => x.Username != "_superuser"))
            {
                return Redirect("~/signin");
            }

            if (ModelState.IsValid)
            {
                // The stored flag overrides whatever the form posted; if TempData has no entry,
                // the posted value is kept.
                if (TempData.TryGetValue(ShowFeatureKey, out var storedShowFeatureKey))
                {
                    model.ShowFeatureKey = (bool)storedShowFeatureKey;
                }

                // Activation runs before any user is created, so a rejected code never leaves a
                // user behind.
                var activationResult = _activationManager.ActivateAsync(User, model.ShowFeatureKey, model.FeatureKey, model.CompanyCode).GetAwaiter().GetResult();

                UserDetails user = null;

                switch (activationResult.State)
                {
                    // Besides the error, turning ShowFeatureKey on means the flag saved at the end
                    // of this request is true for the next attempt.
                    case ActivationStatus.InvalidCompanyAndFeatureCode:
                        model.ShowFeatureKey = true;
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationUnableToConnect"));
                        break;
                    case ActivationStatus.InvalidCode_ExpiredLicense:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationFeatureCodeHasExpired"));
                        break;
                    case ActivationStatus.InvalidCode_InvalidFormat:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationInvalidFeatureCode"));
                        break;
                    case ActivationStatus.InvalidCompanyCode:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationInvalidCompanyCode"));
                        break;
                    case ActivationStatus.NoMatchingCompanyCode:
                    case ActivationStatus.MissingCompanyCode:
                        ModelState.AddModelError("Code Failure", _translationService.GetTranslation("ActivationNonMatchingCompanyCode"));
                        break;
                    case ActivationStatus.NoActivationsLeft:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationNoFreeActivations"));
                        break;
                    case ActivationStatus.InvalidMachineCode:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationFeatureKeyIsNotValidOnThisMachine"));
                        break;
                    case ActivationStatus.InvalidCode_General:
                    default:
                        ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("InternalServerError"));
                        break;
                    // Only this branch creates a user; every other status adds a
                    // "CodeFailure"-style error, which makes ModelState invalid below.
                    case ActivationStatus.Success:
                        // If creation fails, CreateFirstUserAsync adds "UserError" entries instead
                        // of throwing, so the re-check below catches it.
                        user = CreateFirstUserAsync(model).GetAwaiter().GetResult();
                        break;
                }

                // ModelState is still valid here only after Success with a successful creation, so
                // user is non-null when it is used.
                if (ModelState.IsValid)
                {
                    // Signs in with the password kept in UserDetails, which is either the typed
                    // one, trimmed, or the generated one for Windows and SSO.
                    var login = await _authenticationManager.SignIntoWebAsync(user.User.Username, user.Password).ConfigureAwait(false);
                    if (login.LoggedIn)
                    {
                        return Redirect("~/AppAdministration/features");
                    }

                    // Reached only when creation succeeded but sign-in did not; the error text is
                    // the literal key, not a translation.
                    ModelState.AddModelError("Login", "LoginError");
                }
            }

            // Lists and display settings are not posted back, so the model is filled again before
            // the form is re-rendered.
            PopulateViewModelAsync(model).GetAwaiter().GetResult();

            // Saved again because TempData was consumed by this request; otherwise the next post
            // would fall back to the form's value.
            TempData[ShowFeatureKey] = model.ShowFeatureKey;

            return View(model);
        }

        /// <summary>
        /// Fills the display-only parts of the model (languages, version, authentication mode,
        /// password rules) and leaves the posted entries alone, except for Username under Windows
        /// authentication.
        /// </summary>
        private async Task PopulateViewModelAsync(FirstUserViewModel model)
        {
            model.IsDebug = _hostEnvironment.IsDevelopment();

            var availableLanguages = (await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false)).ToList();
            model.Languages = availableLanguages;
            model.SelectedLanguage = _languageService.CurrentCultureCode(availableLanguages);

            model.VersionNumber = _versionService.GetProductVersion();
            model.IsWindowsAuthentication = _appSettings.AuthenticationMode == AuthenticationMode.Windows;
            model.IsSSO = _appSettings.EnableSSO;

            if (model.IsWindowsAuthentication)
            {
                // Under Windows authentication the username always comes from the signed-in
                // identity, overwriting any typed value.
                model.Username = User.Identity.Name;
            }

            model.PasswordRequirements = _authenticationHelperService.GenerateSerialisedPasswordRequirementsList();
        }


        /// <summary>
        /// Builds the first user from trimmed form values with the "Admin" role and saves it.
        /// Failure messages are translated into ModelState errors, and the UserDetails is returned
        /// whether or not the save worked.
        /// </summary>
        private async Task<UserDetails> CreateFirstUserAsync(FirstUserViewModel model)
        {
            var user = new UserDetails
            {
                Password = model.Password?.Trim(),
                PasswordConfirmation = model.PasswordConfirmation?.Trim(),
                User = new GatewayUser
                {
                    FirstName = model.Forename?.Trim(),
                    Surname = model.Surname?.Trim(),
                    Email = model.Email?.Trim(),
                    Username = model.Username?.Trim(),
                    Comment = _translationService.GetTranslation("FirstUserComment")
                }
            };

            // The Admin role is looked up by name, and its Id is stored in user.Role.
            var userRole = await _roleManager.GetAsync("Admin").ConfigureAwait(false);
            user.Role = userRole.Id;

            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
            {
                user.User.Username = User.Identity.Name;
            }

            // If integrated security, need to create a random password as it is not being provided
            // SSO also needs the password creating since it can't be provided by the user
            if (_appSettings.AuthenticationMode == AuthenticationMode.Windows || _appSettings.EnableSSO)
            {
                // The confirmation is copied from the generated value so the two always match when
                // the profile is validated.
                user.Password = _userManager.GeneratePassword();
                user.PasswordConfirmation = user.Password;
            }

            var creationResult = await _userEditingManager.CreateProfileAndRolesAsync(user).ConfigureAwait(false);

            // Each message is used as a translation key; on success nothing is added and
            // ModelState is left unchanged.
            if (!creationResult.Success)
                foreach (var message in creationResult.Messages)
                    ModelState.AddModelError("UserError", _translationService.GetTranslation(message));

            return user;
        }
    }
}
