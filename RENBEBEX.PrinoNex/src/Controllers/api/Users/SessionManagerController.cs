/*
 * Tracks client activity for the session timeout. Clients post a heartbeat, which stores the
 * current time in the session service, and ask how many minutes remain before the session times
 * out. The remaining time counts from the later of the heartbeat and the user's recorded last
 * activity.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Users;

[Route("api/sessionmanager")]
[ApiController]
[IgnoreDatabaseValidation]
public class SessionManagerController : ControllerBase
{
    private readonly IAppSettings _appSettings;
    private readonly ISessionService _sessionService;
    private readonly IUserManager _userManager;

    public SessionManagerController(IAppSettings appSettings, ISessionService sessionService, IUserManager userManager)
    {
        _appSettings = appSettings;
        _sessionService = sessionService;
        _userManager = userManager;
    }

    [HttpPost("sessiontimeout")]
    public async Task<IActionResult> GetSessionTimeoutAsync()
    {
        var activity = _sessionService.Heartbeat;

        if (HttpContext.User.Identity != null && !string.IsNullOrEmpty(HttpContext.User.Identity.Name))
        {
            var user = await _userManager.GetUserAsync(HttpContext.User.Identity.Name).ConfigureAwait(false);
            // The user's LastActivityDate replaces the heartbeat only when both exist and the
            // user's date is later. Without a heartbeat, the user's date is not used.
            if (user != null && activity.HasValue && user.LastActivityDate.HasValue && activity < user.LastActivityDate)
            {
                    activity = user.LastActivityDate;
            }
        }

        // With no activity, the elapsed time is zero and the full timeout is returned. For
        // example, a 20-minute timeout with activity 5 minutes ago gives 15, and the result goes
        // negative once the timeout has passed.
        var timeSpan = activity != null ? (DateTimeOffset.Now - activity) : new TimeSpan();
        return Ok(_appSettings.SessionTimeoutInMinutes - timeSpan.Value.TotalMinutes);
    }

    [HttpPost("heartbeat")]
    public IActionResult TouchSession()
    {
        // The previous heartbeat is read before it is overwritten, so the response reports the
        // earlier time, not the new one.
        var response = _sessionService.Heartbeat;
        _sessionService.Heartbeat = DateTimeOffset.Now;

        return Ok(response);
    }
}
