using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// api controller designed to track the news items a user has caught up to - also uses IgnoreDatabaseValidation
    /// because this relevant data is not saved in the application database but instead the gateway database
    /// </summary>
    [Route("api/news")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class NewsApiController : ControllerBase
    {
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="userPersonalSettingsRepository"></param>
        /// <param name="userPrincipalityFactory"></param>
        public NewsApiController(IUserPersonalSettingsRepository userPersonalSettingsRepository, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        /// <summary>
        /// gets the last viewed news date or returns null if it has never been viewed/interacted with
        /// </summary>
        [HttpGet("lastvieweddate")]
        public async Task<IActionResult> LastViewedDateAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var userId = principalities.GetUserId();
            var settings = await _userPersonalSettingsRepository.GetAsync(userId).ConfigureAwait(false);
            return Ok(settings.NewsDateCaughtUpTo);
        }

        /// <summary>
        /// sets the last viewed date
        /// </summary>
        /// <param name="lastViewedDate"></param>
        [HttpPost("updatelastvieweddate")]
        public async Task UpdateLastViewedDateAsync([FromBody] DateTime lastViewedDate)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var userId = principalities.GetUserId();
            var settings = await _userPersonalSettingsRepository.GetAsync(userId).ConfigureAwait(false);
            settings.NewsDateCaughtUpTo = lastViewedDate;
            await _userPersonalSettingsRepository.UpdateAsync(settings).ConfigureAwait(false);
        }
    }
}
