/*
 * Manages the recipients of one outgoing email. A retry resets a recipient's status to NotSent and
 * saves it, and an add creates a new recipient record for a contact. The And condition means a
 * caller needs both the outgoing email manager feature and the passthrough feature, not just one
 * of them.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [ApiController]
    [Route("api/{databaseId:int}/outgoing/emails/{emailId:int}/recipients")]
    [FeatureAuthorize(
        FeatureCode.OutgoingEmailManager,
        FeatureCode.UsePassthroughs,
        Condition = BooleanCondition.And
    )]
    [UnchangedCase]
    public class EmailRecipientApiController : ControllerBase
    {
        private readonly IOutgoingEmailRecipientRepository _emailRecipientRepository;

        public EmailRecipientApiController(IOutgoingEmailRecipientRepository emailRecipientRepository)
        {
            _emailRecipientRepository = emailRecipientRepository;
        }

        [HttpPost("{recipientId:int}/retry")]
        public async Task RetryEmailAsync(int recipientId)
        {
            var recipient = await _emailRecipientRepository.GetAsync(recipientId).ConfigureAwait(false);
            // Setting NotSent and saving is the whole retry; Attempts keeps its current value.
            recipient.Status = OutgoingEmailStatus.NotSent;
            await _emailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
        }

        [HttpPost("")]
        public async Task AddRecipientAsync(int emailId, [FromBody] int contactId)
        {
            // emailId comes from the route and contactId from the JSON body, which must be a bare
            // number. The new recipient starts with zero attempts, no CC, not SMS and status 0.
            var recipient = new OutgoingEmailRecipient
            {
                Attempts = 0,
                CCAllEmails = false,
                ContactId = contactId,
                EmailId = emailId,
                IsSMS = false,
                Status = 0
            };
            await _emailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
        }
    }
}
