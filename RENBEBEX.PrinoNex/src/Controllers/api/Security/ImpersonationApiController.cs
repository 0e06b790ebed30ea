/*
 * Lets a super user list active users and sign in as one of them. Listing drops users whose
 * feature access is passthrough-only and sorts the rest by username. It then loads each user's
 * roles and feature access to build a row with joined role names, a translated package name and a
 * field-access flag. Impersonation depends on SuperUserImpersonationId in the session service,
 * which holds the current impersonation record. Before starting a new record and signing in as the
 * target, the method ends any earlier record and signs back in as the super user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.Requests.Security;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security;

[Route("api/impersonation")]
[SuperUserAuthorize]
[IgnoreDatabaseValidation]
[ApiController]
public class ImpersonationApiController : ControllerBase
{
    private IUserManager _userManager;
    private IRoleManager _roleManager;
    private IImpersonateRepository _impersonateRepository;
    private IAuthenticationManager _authenticationManager;
    private ISessionService _sessionService;
    private readonly IUserFeatureAccessManager _userFeatureAccessManager;
    private readonly ITranslationService _translationService;

    public ImpersonationApiController(
        IUserManager userManager, 
        IRoleManager roleManager, 
        IImpersonateRepository impersonateRepository, 
        IAuthenticationManager authenticationManager, 
        ISessionService sessionService,
        IUserFeatureAccessManager userFeatureAccessManager,
        ITranslationService translationService)
    {
        _userManager = userManager;
        _roleManager = roleManager;
        _impersonateRepository = impersonateRepository;
        _authenticationManager = authenticationManager;
        _sessionService = sessionService;
        _userFeatureAccessManager = userFeatureAccessManager;
        _translationService = translationService;
    }
        
    [HttpGet("")]
    public async Task<IActionResult> GetUsersAsync()
    {
        var filteredUsers = new List<GatewayUser>();

        var users = await _userManager.GetActiveUsersAsync().ConfigureAwait(false);

        foreach (var user in users)
        {
            // Feature access is fetched once per active user here and again in the second loop for
            // each user kept, so the number of awaited calls grows with the user count.
            var userFeatureAccess = await _userFeatureAccessManager.GetUserFeatureAccessAsync(user.Id).ConfigureAwait(false);
            if (!userFeatureAccess.CanOnlyAccessPassthrough())
                filteredUsers.Add(user);
        }

        // Sorting happens before roles and packages are loaded, so the response keeps username
        // order.
        filteredUsers = filteredUsers.OrderBy(x => x.Username).ToList();
        var usersWithRoles = new List<User>();

        foreach (var user in filteredUsers)
        {
            var roles = await _roleManager.GetForUserAsync(user.Id).ConfigureAwait(false);
            // SafetyPro is the fallback when the user has no main packages. Otherwise the first
            // main package is used: with main packages [X, Y], the row shows the translation for
            // X.
            var packageCode = PackageCode.SafetyPro;
            var userFeatureAccess = await _userFeatureAccessManager.GetUserFeatureAccessAsync(user.Id).ConfigureAwait(false);
            var main = userFeatureAccess.MainPackages;
            if (main.Any()) packageCode = main.FirstOrDefault();
            // The translation key is "Feature" followed by the enum's integer value, so a package
            // code whose value is 3 looks up "Feature3".
            var package = _translationService.GetTranslation($"Feature{(int)packageCode}");

            // Role names are joined with ", ", so roles "A" and "B" give "A, B" and a user with no
            // roles gets an empty string. HasField comes from the AccessEit feature check with
            // false passed as its second argument.
            usersWithRoles.Add(new User
            {
                UserId = user.Id,
                Name = user.Username,
                LastActivityDate = user.LastActivityDate,
                Email = user.Email,
                Role = string.Join(", ", roles.Select(x => x.Name)),
                Package = package,
                HasField = userFeatureAccess.HasAccessTo(FeatureCode.AccessEit, false)
            });
        }

        return Ok(usersWithRoles);
    }

    [HttpPost("")]
    public async Task<IActionResult> ImpersonateUserAsync([FromBody] ImpersonateRequest request)
    {
        // If no user is found for the id, no session or sign-in state changes and the response is
        // false.
        var gatewayUser = await _userManager.GetUserAsync(request.UserId).ConfigureAwait(false);
        if (gatewayUser is not null)
        {
            // clean up prior impersonation
            if (_sessionService.SuperUserImpersonationId > 0)
            {
                // The earlier record is ended by its id, and the session id is reset to 0 before
                // signing in again as "_superuser". This way the new impersonation starts from the
                // super user's own identity rather than from the user impersonated before.
                await _impersonateRepository.StopImpersonatingUserAsync(_sessionService.SuperUserImpersonationId.GetValueOrDefault()).ConfigureAwait(false);
                _sessionService.SuperUserImpersonationId = 0;
                await _authenticationManager.SignInAsync("_superuser").ConfigureAwait(false);
            }

            // An id of 0 counts as failure: sign-in and the session update are skipped and false
            // is returned. By this point any earlier impersonation has already been ended, and the
            // caller stays signed in as "_superuser".
            var impersonationId = await _impersonateRepository.StartImpersonatingUserAsync(request.UserId).ConfigureAwait(false);
            if (impersonationId != 0)
            {
                await _authenticationManager.SignInAsync(gatewayUser.Username).ConfigureAwait(false);
                // The id is stored only after signing in as the target, so the next call can find
                // and end this record.
                _sessionService.SuperUserImpersonationId = impersonationId;
                return Ok(true);
            }
        }

        return Ok(false);
    }
}
