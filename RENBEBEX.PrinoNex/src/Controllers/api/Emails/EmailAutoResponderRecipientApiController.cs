/*
 * Writes auto-responder recipient rows: it adds a contact to an email as a new recipient, and it
 * re-queues an existing recipient by resetting its status. Both actions return a status code with
 * no body.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using static RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    /// <summary>
    /// The route is nested under the email id, so emailId binds from the path for both actions.
    /// </summary>
    [Route("api/emailautoresponder/{emailId:int}/recipients")]
    [RoleAuthorize(Regular)]
    [ApiController]
    public class EmailAutoResponderRecipientApiController : ControllerBase
    {
        private readonly IAutoResponderEmailRecipientRepository _autoResponderEmailRecipientRepository;
        private readonly IMapper _mapper;

        public EmailAutoResponderRecipientApiController(
            IAutoResponderEmailRecipientRepository autoResponderEmailRecipientRepository,
            IMapper mapper)
        {
            _autoResponderEmailRecipientRepository = autoResponderEmailRecipientRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// contactId is the raw JSON body; a body of 42 adds contact 42 to the email in the route.
        /// </summary>
        [HttpPost("")]
        public async Task AddRecipientAsync(int emailId, [FromBody]int contactId)
        {
            // A new recipient starts with zero attempts and Status 0, the same status the retry
            // action writes, with CC and SMS off.
            var emailRecipient = new EmailRecipient
            {
                Attempts = 0,
                CCAllEmails = false,
                ContactId = contactId,
                EmailId = emailId,
                IsSMS = false,
                Status = 0
            };

            await _autoResponderEmailRecipientRepository.SaveAsync(emailRecipient).ConfigureAwait(false);
        }

        [HttpPost("{recipientId:int}/retry")]
        public async Task RetryEmailAsync(int recipientId)
        {
            var emailRecipient = await _autoResponderEmailRecipientRepository.GetAsync(recipientId).ConfigureAwait(false);

            // Only Status is reset; Attempts keeps its stored value.
            emailRecipient.Status = 0;

            await _autoResponderEmailRecipientRepository.SaveAsync(emailRecipient).ConfigureAwait(false);
        }
    }
}
