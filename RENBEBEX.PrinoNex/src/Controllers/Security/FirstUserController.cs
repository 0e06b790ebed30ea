/*
 * Runs the first-run flow that activates the product and creates the initial administrator
 * account. Both GET and POST load all users and send the caller to signin once any user not
 * flagged Internal exists. The POST activates with the posted codes, turns each failure status
 * into a translated model error, and on success builds the admin through CreateFirstUserAsync. It
 * then sets a login token cookie, saves the user and signs them in. Whenever the form is shown
 * again, PopulateViewModelAsync refills the display fields that are not posted back.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using RENBEBEX.PrinoNex.Interfaces.Services.Security;
using BOLTranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Hosting;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Controllers.Security;


/// <summary>
/// Anonymous access is needed because no account exists to sign in with yet; the user check in each
/// action closes the page afterwards.
/// </summary>
[AllowAnonymous]
[Route("firstuser")]
public class FirstUserController : Controller
{
    private readonly IAppSettings _appSettings;
    private readonly ILanguageManager _languageManager;
    private readonly ILanguageService _languageService;
    private readonly IVersionService _versionService;
    private readonly IActivationManager _activationManager;
    private readonly BOLTranslationService _translationService;
    private readonly IUserEditingManager _userEditingManager;
    private readonly IAuthenticationManager _authenticationManager;
    private readonly IAuthenticationHelperService _authenticationHelperService;
    private readonly IRoleManager _roleManager;
    private readonly IHostEnvironment _hostEnvironment;
    private readonly IUserManager _userManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public FirstUserController(IAppSettings appSettings, ILanguageManager languageManager, ILanguageService languageService, IVersionService versionService,
             IActivationManager activationManager, BOLTranslationService translationService, IUserEditingManager userEditingManager, IAuthenticationManager authenticationManager,
             IAuthenticationHelperService authenticationHelperService, IRoleManager roleManager, IHostEnvironment hostEnvironment, IUserManager userManager,
             IUserPrincipalityFactory userPrincipalityFactory)
    {
        _appSettings = appSettings;
        _languageManager = languageManager;
        _languageService = languageService;
        _versionService = versionService;
        _activationManager = activationManager;
        _translationService = translationService;
        _userEditingManager = userEditingManager;
        _authenticationManager = authenticationManager;
        _authenticationHelperService = authenticationHelperService;
        _hostEnvironment = hostEnvironment;
        _userManager = userManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _roleManager = roleManager;
    }


    [HttpGet("")]
    public async Task<ActionResult> IndexAsync()
    {
        var users = await _userManager.GetUsersAsync().ConfigureAwait(false);
        // Users flagged Internal do not count, so a single other user is enough to close the page.
        if (users.Any(x => !x.Internal)) return Redirect("~/signin");

        var model = new FirstUserViewModel();
        await PopulateViewModelAsync(model).ConfigureAwait(false);

        return View(model);
    }


    [HttpPost("")]
    public async Task<ActionResult> IndexAsync(FirstUserViewModel model)
    {
        var existingUsers = await _userManager.GetUsersAsync().ConfigureAwait(false);
        // The same check is repeated on POST so a direct form post cannot create another first
        // user.
        if (existingUsers.Any(x => !x.Internal)) return Redirect("~/signin");

        if (ModelState.IsValid)
        {
            // Blocks on the activation call; result.State alone decides whether a user is created
            // below.
            var result = _activationManager.ActivateAsync(User, model.ShowFeatureKey, model.FeatureKey, model.CompanyCode).GetAwaiter().GetResult();
            UserDetails user = null;
            switch (result.State)
            {
                case ActivationStatus.ConnectionFailed:
                    // Only a connection failure forces the feature key field onto the redisplayed
                    // form, so the next post passes ShowFeatureKey as true to ActivateAsync.
                    model.ShowFeatureKey = true;
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationUnableToConnect"));
                    break;
                case ActivationStatus.CodeExpired:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationFeatureCodeHasExpired"));
                    break;
                case ActivationStatus.InvalidFeatureCode:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationInvalidFeatureCode"));
                    break;
                case ActivationStatus.InvalidCompanyCode:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationInvalidCompanyCode"));
                    break;
                // Both mismatch statuses share one message.
                case ActivationStatus.CompanyAndLevelCodesMismatched:
                case ActivationStatus.CompanyCodeDoesNotMatch:
                    ModelState.AddModelError("Code Failure", _translationService.GetTranslation("ActivationNonMatchingCompanyCode"));
                    break;
                case ActivationStatus.NoFreeActivations:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationNoFreeActivations"));
                    break;
                case ActivationStatus.MachineNameDoesNotMatch:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("ActivationFeatureKeyIsNotValidOnThisMachine"));
                    break;
                // UnknownError and any unlisted status fall to the generic server error message.
                case ActivationStatus.UnknownError:
                default:
                    ModelState.AddModelError("CodeFailure", _translationService.GetTranslation("InternalServerError"));
                    break;
                case ActivationStatus.Success:
                    // CreateFirstUserAsync adds its own model errors when profile creation fails,
                    // which the IsValid check below then catches.
                    user = CreateFirstUserAsync(model).GetAwaiter().GetResult();
                    break;
            }

            // Checked again because the switch or user creation may have added errors; reaching
            // this block means activation succeeded and user was assigned.
            if (ModelState.IsValid)
            {
                // set Login Cookie with random GUID
                user.User.UniqueLoginGUID = Guid.NewGuid();
                // The cookie carries the same GUID that UpdateAsync saves on the user below; it
                // lasts one day, is HttpOnly and Strict, and is marked Secure only when EnableSSL
                // is set.
                Response.Cookies.Append("LOGIN-TOKEN", $"{user.User.UniqueLoginGUID}", new CookieOptions
                {
                    HttpOnly = true,
                    // Set the cookie to expire after 1 day
                    Expires = DateTimeOffset.Now.AddDays(1),
                    // Set the cookie to be essential
                    IsEssential = true,
                    Secure = _appSettings.EnableSSL,
                    SameSite = SameSiteMode.Strict
                });


                // Persists the new UniqueLoginGUID so the stored value matches the cookie just
                // set.
                await _userManager.UpdateAsync(user.User).ConfigureAwait(false);


                // Signs in with the password held in memory, which under Windows authentication or
                // SSO is the generated one.
                var loginResult = await _authenticationManager.SignIntoWebAsync(user.User.Username, user.Password).ConfigureAwait(false);
                if (loginResult.LoggedIn)
                {
                    return Redirect("~/AppAdministration/features");
                }
                else
                {
                    // At this point the account and cookie already exist; only the sign-in failed.
                    ModelState.AddModelError("Login", "LoginError");
                }
            }
        }

        // Languages, version and the other display fields are not posted back, so they are rebuilt
        // before the form is shown again.
        PopulateViewModelAsync(model).GetAwaiter().GetResult();
        return View(model);
    }


    private async Task PopulateViewModelAsync(FirstUserViewModel model)
    {
        // IsDebug is true only in the Development hosting environment.
        model.IsDebug = _hostEnvironment.IsDevelopment();

        var l = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);
        var languages = l.ToList();
        model.Languages = languages;
        // The current culture code is chosen from the same list that the view shows.
        model.SelectedLanguage = _languageService.CurrentCultureCode(languages);

        model.VersionNumber = _versionService.GetProductVersion();

        model.IsWindowsAuthentication = _appSettings.AuthenticationMode == AuthenticationMode.Windows;
        model.IsSSO = _appSettings.EnableSSO;

        if (model.IsWindowsAuthentication)
        {
            // Under Windows authentication the displayed username comes from the request identity,
            // matching what CreateFirstUserAsync stores.
            model.Username = User.Identity.Name;
        }

        // The password rules go to the view in serialised form.
        model.PasswordRequirements = _authenticationHelperService.GenerateSerialisedPasswordRequirementsList();
    }

    private async Task<UserDetails> CreateFirstUserAsync(FirstUserViewModel model)
    {
        // Each text input is trimmed; the null-conditional keeps a missing field null instead of
        // throwing.
        var user = new UserDetails()
        {
            Password = model.Password?.Trim(),
            PasswordConfirmation = model.PasswordConfirmation?.Trim(),
            User = new GatewayUser()
            {
                FirstName = model.Forename?.Trim(),
                Surname = model.Surname?.Trim(),
                Email = model.Email?.Trim(),
                Username = model.Username?.Trim(),
                Comment = _translationService.GetTranslation("FirstUserComment")
            }
        };

        // Set default values
        user.Role = (await _roleManager.GetAsync("Admin").ConfigureAwait(false)).Id;

        // Set the username to the logged in windows user name
        if (_appSettings.AuthenticationMode == AuthenticationMode.Windows)
        {
            // Replaces any typed username with the Windows identity name.
            user.User.Username = User.Identity.Name;
        }

        // SSO or AD is enabled then these passwords don't need to be entered
        if (_appSettings.AuthenticationMode == AuthenticationMode.Windows || _appSettings.EnableSSO)
        {
            // A generated password fills both fields so they match.
            user.Password = _userManager.GeneratePassword();
            user.PasswordConfirmation = user.Password;
        }

        // Creation uses principalities fetched for this fixed name, not ones from the request's
        // user.
        var principalities = _userPrincipalityFactory.GetPrincipalities("MonitorPro");
        var result = await _userEditingManager.CreateProfileAndRolesAsync(user, principalities).ConfigureAwait(false);
        if (!result.Success)
        {
            // Each failure message key becomes its own translated UserError entry, which makes the
            // caller's IsValid check fail.
            foreach (var m in result.Messages)
            {
                ModelState.AddModelError("UserError", _translationService.GetTranslation(m));
            }
        }
        else
        {
            // Only a successful creation copies the stored Id onto the user, which the caller then
            // updates and signs in.
            user.User.Id = result.Result.Id;
        }

        return user;
    }
}
