/*
 * Serves system-administrator HTTP endpoints for alert recipients: a date-ranged log, the details
 * of one email, contacts, settings read and write, and adding or retrying recipients. Every action
 * hands off to IAlertRecipientManager. AutoMapper turns domain results into response models and
 * turns the settings request into the AlertRecipientSettings domain type. The class-level
 * RoleAuthorize covers every action.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    /// <summary>
    /// The route has no databaseId segment, unlike the other email controllers here, and
    /// IgnoreDatabaseValidation is applied to the whole controller.
    /// </summary>
    [Route("api/alertrecipients")]
    [RoleAuthorize(Role.SystemAdministrator)]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class AlertRecipientApiController : ControllerBase
    {
        private readonly IAlertRecipientManager _alertRecipientManager;

        private readonly IMapper _mapper;

        public AlertRecipientApiController(IAlertRecipientManager alertRecipientManager, IMapper mapper)
        {
            _alertRecipientManager = alertRecipientManager;
            _mapper = mapper;
        }

        [HttpPost("log")]
        public async Task<IActionResult> GetLogAsync([FromBody] DateRangeRequest dateRange)
        {
            // The date range arrives as a JSON body on a POST, and its From and To go to the
            // manager unchanged.
            var result = await _alertRecipientManager.GetLogAsync(dateRange.From, dateRange.To).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<AlertRecipientLogItemResponse>>(result));
        }

        [HttpGet("{emailId:int}/details")]
        public async Task<IActionResult> GetDetailsAsync(int emailId)
        {
            var result = await _alertRecipientManager.GetAsync(emailId).ConfigureAwait(false);
            return Ok(_mapper.Map<AlertRecipientEmailResponse>(result));
        }

        [HttpGet("contacts")]
        public async Task<IActionResult> GetContactsAsync()
        {
            var result = await _alertRecipientManager.GetContactsAsync().ConfigureAwait(false);
            // Contacts are returned exactly as the manager produced them, with no mapping to a
            // response model.
            return Ok(result);
        }

        [HttpGet("settings")]
        public async Task<IActionResult> GetSettingsAsync()
        {
            var result = await _alertRecipientManager.GetSettingsAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<AlertRecipientSettingsResponse>(result));
        }

        [HttpPut("settings")]
        public async Task<IActionResult> SaveSettingsAsync(AlertRecipientSettingsRequest request)
        {
            // The request is mapped to the domain settings type before saving, and an empty 200 is
            // returned once the manager completes.
            var settings = _mapper.Map<AlertRecipientSettings>(request);
            await _alertRecipientManager.SaveSettingsAsync(settings).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost("{emailId}/recipients")]
        public async Task<IActionResult> AddRecipientAsync(int emailId, [FromBody] int contactId)
        {
            // The recipient is built here from the route's emailId and the body's contactId, and
            // its status starts as Failed, stored as a byte.
            var recipient = new OutgoingEmailRecipient { ContactId = contactId, EmailId = emailId, Status = (byte)OutgoingEmailRecipientStatus.Failed};
            await _alertRecipientManager.AddRecipientAsync(recipient).ConfigureAwait(false);
            return Ok();
        }

        [HttpPost("{emailId}/recipients/{recipientId:int}/retry")]
        public async Task<IActionResult> RetryEmailAsync( int recipientId)
        {
            // Only recipientId reaches the manager; the emailId segment of the route is matched
            // but not bound to any parameter.
            await _alertRecipientManager.RetryRecipientAsync(recipientId).ConfigureAwait(false);
            return Ok();
        }
    }
}
