/*
 * Serves the read side of the auto-responder email feature over HTTP: a date-ranged log of
 * outgoing emails, one email's details with its recipients and attachments, and a contact list for
 * choosing recipients. Each action awaits one or more repositories and then uses AutoMapper to
 * shape the response. Nothing is shared between requests beyond the injected dependencies.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Calendar;
using RENBEBEX.PrinoNex.Models.Api.Response.Emails;
using Microsoft.AspNetCore.Mvc;
using static RENBEBEX.BOL.Domain.Enums.Security.Role;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [Route("api/emailautoresponder")]
    [RoleAuthorize(Regular)]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class EmailAutoResponderApiController : ControllerBase
    {
        private readonly IAutoResponderEmailRepository _autoResponderEmailRepository;
        private readonly IAutoResponderEmailRecipientRepository _autoResponderEmailRecipientRepository;
        private readonly IAutoResponderEmailAttachmentRepository _autoResponderEmailAttachmentRepository;
        private readonly IContactRepository _contactRepository;
        private readonly IMapper _mapper;

        public EmailAutoResponderApiController(
            IAutoResponderEmailRepository autoResponderEmailRepository,
            IAutoResponderEmailRecipientRepository autoResponderEmailRecipientRepository,
            IAutoResponderEmailAttachmentRepository autoResponderEmailAttachmentRepository,
            IContactRepository contactRepository,
            IMapper mapper)
        {
            _autoResponderEmailRepository = autoResponderEmailRepository;
            _autoResponderEmailRecipientRepository = autoResponderEmailRecipientRepository;
            _autoResponderEmailAttachmentRepository = autoResponderEmailAttachmentRepository;
            _contactRepository = contactRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// POST rather than GET lets the date range travel in the request body; both bounds go
        /// straight to the repository, so whether they are inclusive is decided there.
        /// </summary>
        [HttpPost("log")]
        public async Task<IActionResult> GetEmailLogAsync([FromBody] DateRangeRequest dateRange)
        {
            var logEmails = await _autoResponderEmailRepository.GetLogAsync(dateRange.From, dateRange.To).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<OutgoingEmailResponse>>(logEmails));
        }

        [HttpGet("{id:int}/details")]
        public async Task<IActionResult> GetDetailsAsync(int id)
        {
            // The email is mapped first and both lists are then set on the mapped object, so any
            // Recipients or Attachments the mapper filled from the email itself are replaced.
            var email = await _autoResponderEmailRepository.GetAsync(id).ConfigureAwait(false);

            var response = _mapper.Map<EmailDetailsResponse>(email);

            // This call reads recipient rows; sorting them by Name before mapping gives the client
            // a stable order.
            var attachments = await _autoResponderEmailRecipientRepository.ForEmailAsync(id).ConfigureAwait(false);
            response.Recipients = _mapper.Map<IEnumerable<RecipientResponse>>(attachments.OrderBy(x => x.Name).ToList());

            // This call reads attachment rows, sorted by FileName for the same reason.
            var recipients = await _autoResponderEmailAttachmentRepository.ForEmailAsync(id).ConfigureAwait(false);
            response.Attachments = _mapper.Map<IEnumerable<AttachmentResponse>>(recipients.OrderBy(x => x.FileName).ToList());

            return Ok(response);
        }

        [HttpGet("contacts")]
        public async Task<IActionResult> GetContactsAsync(bool withEmail = false)
        {
            var contacts = await _contactRepository.GetAllAsync().ConfigureAwait(false);

            // With withEmail true, contacts whose Emails value is null or empty are dropped; of
            // three contacts where only one has a non-empty Emails value, one remains.
            if (withEmail)
            {
                contacts = contacts.Where(x => !string.IsNullOrEmpty(x.Emails)).ToList();
            }

            // Each contact becomes an int and string pair as configured in the AutoMapper profile.
            var response = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(contacts);

            return Ok(response);
        }
    }
}
