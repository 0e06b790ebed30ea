/*
 * Reports the configured session timeout and handles heartbeat calls that touch the session. It
 * skips database validation so it works without a database context.
 */
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Route("api/sessionmanager")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class SessionManagerController : ControllerBase
    {
        private readonly IAppSettings _appSettings;
        private readonly ISessionService _sessionService;

        public SessionManagerController(IAppSettings appSettings,
                                        ISessionService sessionService)
        {
            _appSettings = appSettings;
            _sessionService = sessionService;
        }

        [HttpPost("getsessiontimeout")]
        public IActionResult GetSessionTimeout()
        {
            return Ok(_appSettings.SessionTimeoutInMinutes);
        }

        /// <summary>
        /// Each heartbeat flips the stored flag. A null value reads as false, so the first call
        /// stores true and the next stores false, which writes a changed value to the session on
        /// every call.
        /// </summary>
        [HttpPost("heartbeat")]
        public IActionResult TouchSession()
        {
            var heartbeat = _sessionService.Heartbeat;
            _sessionService.Heartbeat = !heartbeat.GetValueOrDefault();

            // The flag is read back after the write, so the response shows the value just stored.
            return Ok(_sessionService.Heartbeat);
        }
    }
}
