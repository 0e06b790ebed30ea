/*
 * Lets a super user list the site's users and sign in as one of them. Index builds one row per
 * user returned by GetNonDesktopUsersAsync. Each row combines the user's role names, a translated
 * package label and whether the user can reach the Feld feature. ImpersonateUser looks up the
 * chosen user and records the start of an impersonation. Only when that returns a non-zero id does
 * it sign in under the user's name, store the id in the session and redirect to the home page.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Services;
using Microsoft.AspNetCore.Mvc;
using IRoleManager = RENBEBEX.BOL.Interfaces.Managers.Users.IRoleManager;

namespace RENBEBEX.PrinoNex.Controllers;

/// <summary>
/// Access is limited by the username "_superuser" rather than by a role, and database and selection
/// validation are switched off for every action here.
/// </summary>
[UsernameAuthorize("_superuser")]
[Route("impersonation")]
[IgnoreDatabaseValidation]
[IgnoreSelectionValidation]
public class ImpersonationController : BaseController
{
    private IUserManager _userManager;

    private IRoleManager _roleManager;

    private IImpersonateRepository _impersonateRepository;

    private IAuthenticationManager _authenticationManager;

    private ISessionService _sessionService;
    private readonly IUserFeatureAccessManager _userFeatureAccessManager;
    private readonly TranslationService _translationService;

    public ImpersonationController(
        IUserManager userManager,
        IRoleManager roleManager,
        IImpersonateRepository impersonateRepository,
        IAuthenticationManager authenticationManager,
        ISessionService sessionService,
        IUserViewModelManager userViewModelManager,
        IUserFeatureAccessManager userFeatureAccessManager,
        TranslationService translationService)
    {
        _userManager = userManager;
        _roleManager = roleManager;
        _impersonateRepository = impersonateRepository;
        _authenticationManager = authenticationManager;
        _sessionService = sessionService;
        _userFeatureAccessManager = userFeatureAccessManager;
        _translationService = translationService;
    }

    [HttpGet]
    public async Task<ActionResult> Index()
    {
        // Each user kept here costs two awaited lookups in the loop below, one for roles and one
        // for feature access, run one after the other.
        var allUsers = await GetNonDesktopUsersAsync().ConfigureAwait(false);
        // add roles to the viewmodel
        var usersWithRoles = new List<BOL.ClientData.WebsiteUsersAndLogins.User>();
        foreach (var mpUser in allUsers)
        {
            // Get Roles for the User
            var roles = await _roleManager.GetForUserAsync(mpUser.Id).ConfigureAwait(false);
            // Get Package Name for the User
            var userPackageCode = PackageCode.PrinoNex;
            var accessibleFeatures = await _userFeatureAccessManager.GetUserFeatureAccessAsync(mpUser.Id).ConfigureAwait(false);
            var mainPackages = accessibleFeatures.MainPackages;
            
            // PrinoNex is the fallback label when the user has no main packages; otherwise the
            // first main package wins, so a user with several shows only the first one's
            // translation.
            if (mainPackages.Any())
            {
                userPackageCode = mainPackages.FirstOrDefault();
            }
            
            // The translation key is "Feature" followed by the package's numeric enum value, e.g.
            // a package whose value is 3 looks up "Feature3".
            var userPackageDisplay = _translationService.GetTranslation($"Feature{(int)userPackageCode}");
            
            // Role names are joined into one comma-separated string, e.g. roles A and B give "A,
            // B", and a user with no roles gets an empty string.
            usersWithRoles.Add(new BOL.ClientData.WebsiteUsersAndLogins.User
            {
                UserId = mpUser.Id,
                Name = mpUser.Username,
                LastActivityDate = mpUser.LastActivityDate,
                Email = mpUser.Email,
                Role = string.Join(", ", roles.Select(x => x.Name)),
                Package = userPackageDisplay,
                HasField = accessibleFeatures.HasAccessTo(FeatureCode.Feld)
            });
        }

        // use the model in the view
        return View(usersWithRoles);
    }

    [HttpGet("impersonateUser")]
    public async Task<ActionResult> ImpersonateUser(Guid gUserId)
    {
        // An unknown user id and a zero id from the audit start both fall through to the redirect
        // back to the list, with no sign-in.
        var user = await _userManager.GetUserAsync(gUserId).ConfigureAwait(false);
        if (user is not null)
        {
            // Register in audit table
            var impersonationId = await _impersonateRepository.StartImpersonatingUserAsync(gUserId).ConfigureAwait(false);
            // A zero impersonation id counts as a failed audit start, so the sign-in and session
            // write below are skipped.
            if (impersonationId != 0)
            {
                // Login the User
                await _authenticationManager.SignInAsync(user.Username).ConfigureAwait(false);
                // The session keeps the id returned by StartImpersonatingUserAsync, written only
                // after the sign-in has completed.
                _sessionService.SuperUserImpersonationId = impersonationId;

                // Redirect the SuperUser to the user account
                return RedirectToAction("HomePage", "Redirect");
            }
        }

        return RedirectToAction("Index");
    }

    #region private methods

    /// <summary>
    /// Returns the active users whose ids are absent from the ids that GetAllUserIdsAsync gives for
    /// the Desktop package. If that id list is empty, every active user is kept. The order of the
    /// active users is preserved.
    /// </summary>
    private async Task<IEnumerable<GatewayUser>> GetNonDesktopUsersAsync()
    {
        var allUsers = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);
        var usersWithoutDesktopPackage = await _userFeatureAccessManager.GetAllUserIdsAsync(PackageCode.Desktop).ConfigureAwait(false);
        var nonDesktopUsersToReturn = new List<GatewayUser>();

        foreach (var user in allUsers)
        {
            if (!usersWithoutDesktopPackage.Contains(user.Id))
            {
                nonDesktopUsersToReturn.Add(user);
            }
        }
        
        return nonDesktopUsersToReturn;
    }

    #endregion private methods
}
