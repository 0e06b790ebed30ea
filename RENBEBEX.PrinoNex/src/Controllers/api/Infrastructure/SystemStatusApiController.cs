/*
 * Anonymous status endpoint that runs one system health check, chosen by number, and returns its
 * CheckState. The number is cast to StatusCheck and dispatched to one of five injected checkers.
 * Three checks run synchronously and two are awaited. The register access check also needs the
 * activation endpoint from the service configuration.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Options;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Infrastructure
{
    [AllowAnonymous]
    [Route("api/status")]
    public class SystemStatusApiController : ControllerBase
    {
        /// <summary>
        /// Each injected checker serves exactly one case of RunCheckAsync.
        /// </summary>
        private readonly ISystemCheckExcelDirectory _systemCheckExcelDirectory;
        private readonly ISystemCheckGatewayDatabase _systemCheckGatewayDatabase;
        private readonly ISystemCheckDataDatabases _systemCheckDataDatabases;
        private readonly ISystemCheckUserAccounts _systemCheckUserAccounts;
        private readonly ISystemCheckRegisterAccess _systemCheckRegisterAccess;
        private readonly IServiceConfiguration _serviceConfiguration;

        public SystemStatusApiController(ISystemCheckExcelDirectory systemCheckExcelDirectory, ISystemCheckGatewayDatabase systemCheckGatewayDatabase, ISystemCheckDataDatabases systemCheckDataDatabases, ISystemCheckUserAccounts systemCheckUserAccounts, ISystemCheckRegisterAccess systemCheckRegisterAccess, IServiceConfiguration serviceConfiguration)
        {
            _systemCheckExcelDirectory = systemCheckExcelDirectory;
            _systemCheckGatewayDatabase = systemCheckGatewayDatabase;
            _systemCheckDataDatabases = systemCheckDataDatabases;
            _systemCheckUserAccounts = systemCheckUserAccounts;
            _systemCheckRegisterAccess = systemCheckRegisterAccess;
            _serviceConfiguration = serviceConfiguration;
        }

        [HttpGet()]
        [Route("{checkType:int}")]
        [UnchangedCase]
        public async Task<IActionResult> RunCheckAsync(int checkType)
        {
            // The state stays null when checkType matches no case, and the response then carries a
            // null value instead of a check result.
            CheckState state = null;

            // The cast accepts any integer, so numbers outside the enum simply match no case.
            switch((StatusCheck)checkType)
            {
                case StatusCheck.TestExcelDirectory:
                    state = _systemCheckExcelDirectory.CheckStatus();
                    break;

                case StatusCheck.TestGatewayDatabase:
                    state = _systemCheckGatewayDatabase.CheckStatus();
                    break;

                case StatusCheck.TestDataDatabase:
                    state = _systemCheckDataDatabases.CheckStatus();
                    break;

                case StatusCheck.TestUserAccounts:
                    state = await _systemCheckUserAccounts.CheckStatusAsync().ConfigureAwait(false);
                    break;

                case StatusCheck.TestRegisterAccess:
                    // new Uri throws if ActivationEndPoint is null or is not an absolute URI, so
                    // this case then ends in an exception instead of returning a CheckState.
                    state = await _systemCheckRegisterAccess.CheckStatusAsync(new Uri(_serviceConfiguration.ActivationEndPoint)).ConfigureAwait(false);
                    break;


            }

            return Ok(state);
        }

    }
}
