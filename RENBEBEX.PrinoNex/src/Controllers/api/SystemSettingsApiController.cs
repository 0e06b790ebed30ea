/*
 * Saves the gateway option for how to respond to an email sender. Only callers with the
 * CanEditApplicationSettings role reach it, and it skips database validation.
 */
using BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.SystemSettings;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Route("api/settings")]
    [RoleAuthorize(RoleRequired = Role.CanEditApplicationSettings)]
    [ApiController]
    [UnchangedCase]
    [IgnoreDatabaseValidation]
    public class SystemSettingsApiController : ControllerBase
    {
        private readonly IGatewayOptionsRepository _gatewayOptionsRepository;

        public SystemSettingsApiController(IGatewayOptionsRepository gatewayOptionsRepository)
        {
            _gatewayOptionsRepository = gatewayOptionsRepository;
        }

        [HttpPost]
        [Route("emailsender")]
        public IActionResult SaveResponseToEmailSenderType(ResponseOptionParamRequest param)
        {
            // The integer from the request is cast straight to the enum. C# enum casts accept any
            // value of the underlying type without checking that it names a member.
            var enumValue = (ResponseToEmailSenderType)param.ResponseToEmailSenderType;
            _gatewayOptionsRepository.SaveResponseToEmailSenderType(enumValue);

            return Ok(true);
        }
    }
}
