/*
 * Saves the administrator's choice of how to respond to email senders: the posted value is cast to
 * ResponseToEmailSenderType and handed to the gateway options repository. The response is always
 * true, and the action does no other check on the value.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Options
{
    [Route("api/settings")]
    [RoleAuthorize(Role.Administrator)]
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
            // The value is converted by an explicit cast, so the numeric value in the request is
            // stored as that enum value.
            var selection = (ResponseToEmailSenderType)param.ResponseToEmailSenderType;
            _gatewayOptionsRepository.SaveResponseToEmailSenderType(selection);

            return Ok(true);
        }
    }
}
