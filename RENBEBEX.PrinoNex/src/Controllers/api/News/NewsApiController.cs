/*
 * Reads and writes the date up to which the current user has caught up on news, which is kept in
 * that user's personal settings. Both actions resolve the caller's principalities and load the
 * settings with the parameters derived from them. They then either return the stored date or
 * overwrite it and save the whole settings object back.
 */
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.News;

/// <summary>
/// The route has no database id segment, unlike the route templates of the other controllers here.
/// </summary>
[Route("api/news")]
[ApiController]
[IgnoreDatabaseValidation]
public class NewsApiController : ControllerBase
{
    private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    public NewsApiController(IUserPersonalSettingsRepository userPersonalSettingsRepository, IUserPrincipalityFactory userPrincipalityFactory)
    {
        _userPersonalSettingsRepository = userPersonalSettingsRepository;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Returns the date this user has last viewed the news.
    /// </summary>
    [HttpGet("lastvieweddate")]
    public async Task<IActionResult> LastViewedDateAsync()
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var personalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
        //If the user has not viewed the news yet, null is returned
        return Ok(personalSettings.NewsDateCaughtUpTo);
    }

    /// <summary>
    /// Updates the date the users has read up to.
    /// </summary>
    [HttpPost("updatelastvieweddate")]
    public async Task UpdateLastViewedDateAsync([FromBody] DateTime lastViewedDate)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var personalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
        // The posted date is stored as sent, with no comparison to the earlier value, so posting
        // an older date moves the marker back.
        personalSettings.NewsDateCaughtUpTo = lastViewedDate;
        await _userPersonalSettingsRepository.UpdateAsync(personalSettings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
    }
}
