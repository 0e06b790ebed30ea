/*
 * Signs users in and out through ASP.NET Core Identity and, after a successful sign-in, fills the
 * shared ISettings with the user's desktop id and current database. SignInAsync, and
 * SignIntoWebAsync once the password is accepted, finish in HandleLoggedInAsync, which prefers the
 * database stored in the user's personal settings and otherwise takes the first database the user
 * can reach. SignIntoFieldAsync takes its own path, gated by WorkOrders feature access, and also
 * records login activity. SignOutAsync clears the session, the Identity sign-in and request
 * cookies, then ends any super-user impersonation.
 */
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Authentication;
using RENBEBEX.BOL.Domain.Enums.Activity;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using IImpersonateRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security.IImpersonateRepository;

namespace RENBEBEX.PrinoNex.Managers.Security;

public class AuthenticationManager : IAuthenticationManager
{
    private readonly SignInManager<AspNetUser> _signInManager;
    private readonly ISettings _settings;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IUserPersonalSettingsManager _userPersonalSettingsManager;
    private readonly IDataDatabaseRepository _dataDatabaseRepository;
    private readonly IAppSettings _appSettings;
    private readonly UserManager<AspNetUser> _identityUserManager;
    private readonly IFeatureCheckManager _featureCheckManager;
    private readonly ILoginActivityManager _loginActivityManager;
    private readonly ISessionService _sessionService;
    private readonly IImpersonateRepository _impersonateRepository;
    private readonly IUserManager _userManager;
    private readonly IDatabaseUserManager _databaseUserManager;


    public AuthenticationManager(SignInManager<AspNetUser> signInManager, ISettings settings, IUserPrincipalityFactory userPrincipalityFactory, IUserPersonalSettingsManager userPersonalSettingsManager, IDataDatabaseRepository dataDatabaseRepository, IAppSettings appSettings, UserManager<AspNetUser> identityUserManager, IFeatureCheckManager featureCheckManager, ILoginActivityManager loginActivityManager, ISessionService sessionService, IImpersonateRepository impersonateRepository, IUserManager userManager, IDatabaseUserManager databaseUserManager)
    {
        _signInManager = signInManager;
        _settings = settings;
        _userPrincipalityFactory = userPrincipalityFactory;
        _userPersonalSettingsManager = userPersonalSettingsManager;
        _dataDatabaseRepository = dataDatabaseRepository;
        _appSettings = appSettings;
        _identityUserManager = identityUserManager;
        _featureCheckManager = featureCheckManager;
        _loginActivityManager = loginActivityManager;
        _sessionService = sessionService;
        _impersonateRepository = impersonateRepository;
        _userManager = userManager;
        _databaseUserManager = databaseUserManager;
    }

    public async Task SignOutAsync(HttpContext context)
    {
        //check for impersonated superuser
        var superUserImpersonationId = _sessionService.SuperUserImpersonationId;

        // Session clearing and Identity sign-out only run when the request carries a user with a
        // non-empty name; anonymous requests go straight to cookie deletion.
        if (context.User != null && context.User.Identity != null &&
            !string.IsNullOrEmpty(context.User.Identity.Name))
        {
            //clear the session
            context.Session.Clear();
            await _signInManager.SignOutAsync().ConfigureAwait(false);
        }

        // Every cookie sent with the request is deleted except CULTURE-TOKEN, so the chosen UI
        // culture survives sign-out while all other cookies are removed.
        foreach (var cookie in context.Request.Cookies)
        {
            if (cookie.Key != "CULTURE-TOKEN")
            {
                context.Response.Cookies.Delete(cookie.Key);
            }
        }

        //remove impersonation record
        if (superUserImpersonationId != null && superUserImpersonationId != 0)
        {
            // Only a non-null, non-zero id ends an impersonation, and it is ended after the
            // cookies are deleted.
            await _impersonateRepository.StopImpersonatingUserAsync(superUserImpersonationId.Value).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Signs-in a user and stores the needed information for login.
    /// </summary>
    public async Task SignInAsync(string username)
    {
        // No password is checked on this path; the user is signed in with a persistent cookie
        // (isPersistent true) and then gets the same settings setup as a password sign-in.
        var user = await _identityUserManager.FindByNameAsync(username).ConfigureAwait(false);
        await _signInManager.SignInAsync(user, true).ConfigureAwait(false);
        await HandleLoggedInAsync(username).ConfigureAwait(false);
    }

    /// <summary>
    /// Signs in the user with username and password.
    /// </summary>
    public async Task<Login?> SignIntoWebAsync(string username, string password)
    {
        // isPersistent is false and lockoutOnFailure is true, so failed attempts count towards
        // Identity lockout. Any result that is not Succeeded, whether wrong password, locked out,
        // not allowed or two-factor required, becomes LoggedIn false with no reason given.
        var result = await _signInManager.PasswordSignInAsync(username, password, false, true).ConfigureAwait(false);

        if (!result.Succeeded)
            return new Login
            {
                LoggedIn = false
            };

        return await HandleLoggedInAsync(username).ConfigureAwait(false);
    }

    public async Task<Login?> SignIntoFieldAsync(string username, string password)
    {
        // The WorkOrders user list is waited on synchronously. If no user holds WorkOrders at all,
        // every field login is refused before the username is looked up.
        var userIds = _featureCheckManager.GetUserIdsAsync(FeatureCode.WorkOrders).GetAwaiter().GetResult();
        if (!userIds.Any())
        {
            return new Login
            {

                LoggedIn = false
            };
        }

        // The Identity user is looked up first so its object and Id can be used below; an unknown
        // name returns LoggedIn false before any password attempt, so no lockout count is touched.
        var user = await _identityUserManager.FindByNameAsync(username).ConfigureAwait(false);

        if (user == null)
        {
            return new Login
            {

                LoggedIn = false
            };
        }

        // Password sign-in runs before the per-user feature check, so a user without WorkOrders
        // access is signed out again at the Identity level and gets LoggedIn false here.
        var result = await _signInManager.PasswordSignInAsync(user, password, false, true).ConfigureAwait(false);

        if (!result.Succeeded)
            return new Login
            {

                LoggedIn = false
            };

        var principalities = _userPrincipalityFactory.GetPrincipalities(username);
        var checkResult = await _featureCheckManager.HasAccessAsync(principalities, FeatureCode.WorkOrders).ConfigureAwait(false);
        if (!checkResult)
        {
            await _signInManager.SignOutAsync().ConfigureAwait(false);
            return new Login
            {

                LoggedIn = false
            };

        }
        // Unlike HandleLoggedInAsync, this path ignores any database stored in personal settings,
        // does not clear _settings, and always takes the first listed database. A Key of 0 is
        // treated as no database: CurrentDatabaseID keeps its previous value and MP5UserID stays
        // the desktop id. Otherwise, for example with first key 4, CurrentDatabaseID becomes 4 and
        // MP5UserID becomes the id of the database user for this username in database 4.
        var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(user.Id).ConfigureAwait(false);
        var firstDatabase = databases.FirstOrDefault();
        _settings.MP5UserID = principalities.GetDesktopUserId();
        if (firstDatabase.Key != 0)
        {
            _settings.CurrentDatabaseID = firstDatabase.Key;
            var dbUser = await _databaseUserManager.GetOrCreateUserAsync(username, firstDatabase.Key).ConfigureAwait(false);
            _settings.MP5UserID = dbUser.Id;
        }

        // Only the field path records login activity and adds a sign-in entry for the user; it
        // records the activity type as LoggedInWeb.
        await _loginActivityManager.RecordAsync(username, ActivityType.LoggedInWeb).ConfigureAwait(false);
        await _userManager.AddSignInAsync(user.Id).ConfigureAwait(false);
        user.LastLoginDate = DateTimeOffset.Now;
        await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);

        // The field Login also carries the Identity user id as a string, which HandleLoggedInAsync
        // does not set.
        return new Login
        {
            UserName = user.UserName,
            LoggedIn = true,
            WinAuth = _appSettings.AuthenticationMode == AuthenticationMode.Windows,
            UserId = user.Id.ToString()
        };
    }

    /// <summary>
    /// Clearing _settings first keeps nothing from a previous user; MP5UserID starts as the desktop
    /// id. A database id stored in personal settings, say 7, is used as is and MP5UserID stays the
    /// desktop id. With none stored and a first listed database of key 3, CurrentDatabaseID becomes
    /// 3 and MP5UserID becomes the id returned for that username in database 3. With no databases,
    /// CurrentDatabaseID is null.
    /// </summary>
    private async Task<Login?> HandleLoggedInAsync(string username)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities(username);
        //Clear values
        _settings.Clear();
        _settings.MP5UserID = principalities.GetDesktopUserId();
        
        //get the user personal settings
        var userPersonalSettings = await _userPersonalSettingsManager.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);
        if (userPersonalSettings.CurrentDatabaseId != null)
            _settings.CurrentDatabaseID = userPersonalSettings.CurrentDatabaseId.Value;
        else
        {
            var databases = await _dataDatabaseRepository.ListDatabasesForUserAsync(principalities.GetUserId()).ConfigureAwait(false);
            var firstDatabase = databases.FirstOrDefault();
            if (firstDatabase.Key != 0)
            {
                _settings.CurrentDatabaseID = firstDatabase.Key;
                //load the database settings
                var user = await _databaseUserManager.GetOrCreateUserAsync(username, firstDatabase.Key).ConfigureAwait(false);
                _settings.MP5UserID = user.Id;
            }
            else
                _settings.CurrentDatabaseID = null;
        }

        // The Identity user is fetched again by name so its LastLoginDate can be stamped with
        // local time and saved through UpdateAsync.
        var user2 = await _identityUserManager.FindByNameAsync(username).ConfigureAwait(false);
        user2.LastLoginDate = DateTimeOffset.Now;
        await _identityUserManager.UpdateAsync(user2).ConfigureAwait(false);

        return new Login
        {
            UserName = username,
            LoggedIn = true,
            WinAuth = _appSettings.AuthenticationMode == AuthenticationMode.Windows
        };
    }
}
