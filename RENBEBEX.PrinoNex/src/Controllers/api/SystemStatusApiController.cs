using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// Anonymous access lets status checks run before a user is signed in. Without [ApiController],
    /// model binding follows plain MVC rules.
    /// </summary>
    [AllowAnonymous]
    [Route("api/status")]
    public class SystemStatusApiController : ControllerBase
    {
        private readonly ISystemCheckExcelDirectory _systemCheckExcelDirectory;
        private readonly ISystemCheckGatewayDatabase _systemCheckGatewayDatabase;
        private readonly ISystemCheckDataDatabases _systemCheckDataDatabases;
        private readonly ISystemCheckUserAccounts _systemCheckUserAccounts;

        public SystemStatusApiController(ISystemCheckExcelDirectory systemCheckExcelDirectory,
                                         ISystemCheckGatewayDatabase systemCheckGatewayDatabase,
                                         ISystemCheckDataDatabases systemCheckDataDatabases,
                                         ISystemCheckUserAccounts systemCheckUserAccounts)
        {
            _systemCheckExcelDirectory = systemCheckExcelDirectory;
            _systemCheckGatewayDatabase = systemCheckGatewayDatabase;
            _systemCheckDataDatabases = systemCheckDataDatabases;
            _systemCheckUserAccounts = systemCheckUserAccounts;
        }

        [HttpGet]
        [Route("{checkType:int}")]
        [UnchangedCase]
        public async Task<IActionResult> RunCheckAsync(int checkType)
        {
            // The result starts as null so that a check type with no case leaves it unset.
            CheckState result = null;
            // The route constraint only ensures an integer, and the cast accepts any integer. A
            // number that matches no case falls through with result still null.
            switch ((StatusCheck)checkType)
            {
                case StatusCheck.ExcelDirectory:
                    result = _systemCheckExcelDirectory.CheckStatus();
                    break;
                case StatusCheck.Gateway:
                    result = _systemCheckGatewayDatabase.CheckStatus();
                    break;
                case StatusCheck.AppDatabases:
                    result = _systemCheckDataDatabases.CheckStatus();
                    break;
                case StatusCheck.UserAccounts:
                    // The user-account check is the only asynchronous one, so it is the only case
                    // that awaits.
                    result = await _systemCheckUserAccounts.CheckStatusAsync().ConfigureAwait(false);
                    break;
            };

            // An unmatched check type returns 200 with a null body, not an error.
            return Ok(result);
        }
    }
}
