/*
 * Serves per-database endpoints for the outgoing email log and for the SMTP account settings. Log
 * and detail reads go straight to the outgoing email, recipient and attachment repositories and
 * need either the EmailAlerts or the SessionAlerts feature. Two further endpoints read the stored
 * account options. One reports whether an SMTP server is configured. The other builds an
 * AccountSettings from the request, filling a blank password from the stored options, and hands it
 * to IAccountSettingsTester to send a test message.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calendars;
using RENBEBEX.PrinoNex.Models.Requests.Options;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Options;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [Route("api/{databaseId:int}/outgoing/emails")]
    [ApiController]
    public class EmailOutgoingApiController : ControllerBase
    {
        private readonly IOutgoingEmailRepository _emailRepository;
        private readonly IMapper _mapper;
        private readonly IOutgoingEmailRecipientRepository _emailRecipientRepository;
        private readonly IOutgoingEmailAttachmentRepository _emailAttachmentRepository;
        private readonly IEmailAccountOptionsRepository _emailAccountOptionsRepository;
        private readonly IAccountSettingsTester _accountSettingsTester;

        public EmailOutgoingApiController(
            IOutgoingEmailRepository emailRepository, IMapper mapper,
            IOutgoingEmailRecipientRepository emailRecipientRepository, 
            IOutgoingEmailAttachmentRepository emailAttachmentRepository, 
            IEmailAccountOptionsRepository emailAccountOptionsRepository,
            IAccountSettingsTester accountSettingsTester)
        {
            _emailRepository = emailRepository;
            _mapper = mapper;
            _emailRecipientRepository = emailRecipientRepository;
            _emailAttachmentRepository = emailAttachmentRepository;
            _emailAccountOptionsRepository = emailAccountOptionsRepository;
            _accountSettingsTester = accountSettingsTester;
        }

        [Route("details")]
        [HttpPost]
        [FeatureAuthorize(new[] { FeatureCode.EmailAlerts, FeatureCode.SessionAlerts }, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetEmailLogsAsync([FromBody] DateRangeRequest dateRange)
        {
            var result = await _emailRepository.GetAsync(dateRange.From, dateRange.To).ConfigureAwait(false);
            // Each email is projected by hand: the Status and Type enums become ints, the
            // recipients collapse into one comma-separated string, and ToList builds the list
            // before Ok serializes it.
            return Ok(result.Select(x => new OutgoingEmailResponse
            {
                Id = x.Id,
                Subject = x.Subject,
                CreatedOn = x.CreatedOn,
                Status = (int)x.Status,
                Type = (int)x.Type,
                Recipients = x.RecipientsAsCommaSeparatedString(),
                Item = x.Item
            }).ToList());
        }

        [Route("{id:int}/details")]
        [HttpGet]
        [FeatureAuthorize(new[] { FeatureCode.EmailAlerts, FeatureCode.SessionAlerts }, Condition = BooleanCondition.Or)]
        public async Task<IActionResult> GetDetailsAsync(int id)
        {
            // The email, its recipients and its attachments come from three separate reads keyed
            // by the same id, each awaited before the next begins.
            var email = await _emailRepository.GetAsync(id).ConfigureAwait(false);
            var response = _mapper.Map<EmailDetailsResponse>(email);

            var recipients = await _emailRecipientRepository.ForEmailAsync(id).ConfigureAwait(false);
            // Recipients are sorted by Name and attachments by FileName before mapping, so both
            // lists reach the client in alphabetical order.
            response.Recipients = _mapper.Map<IEnumerable<RecipientResponse>>(recipients.OrderBy(x => x.Name).ToList());

            var attachments = await _emailAttachmentRepository.ForEmailAsync(id).ConfigureAwait(false);
            response.Attachments = _mapper.Map<IEnumerable<AttachmentResponse>>(attachments.OrderBy(x => x.FileName).ToList());
            
            return Ok(response);
        }

        [Route("issetup")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.AdminEmailSettings)]
        public async Task<IActionResult> IsOutgoingEmailSetupAsync()
        {
            var settings = await _emailAccountOptionsRepository.GetAsync().ConfigureAwait(false);
            // This returns true only when stored options exist and SMTPServer is non-empty; no
            // other account field is checked.
            return Ok(settings != null && !string.IsNullOrEmpty(settings.SMTPServer));
        }


        [Route("testsettings")]
        [HttpPost]
        [RoleAuthorize(Role.SystemAdministrator)]
        public async Task<IActionResult> TestOutgoingEmailSettingsAsync(EmailAccountOptionsTestRequest request)
        {
            // The stored options are read here only to supply a password, and this method saves
            // nothing it builds.
            var existingSettings = await _emailAccountOptionsRepository.GetAsync().ConfigureAwait(false);
            var settings = new BOL.Domain.Emails.AccountSettings
            {
                OutgoingAccountName = request.AccountName,
                OutgoingPassword = string.IsNullOrEmpty(request.Password) ? existingSettings?.Password : request.Password,
                OutgoingAuthentication = (BOL.Domain.Enums.Emails.EmailAuthentication)request.Authentication,
                OutgoingEncryption = request.Encryption,
                OutgoingFromEmail = request.EmailAddress,
                OutgoingFromName = request.AgentName,
                OutgoingPort = request.OutgoingPort,
                SMTPServer = request.SMTPServer,
                OutgoingCertificateThumbprint = request.OutgoingCertificateThumbprint,
                OutgoingClientId = request.OutgoingClientId,
                OutgoingInstanceId = request.OutgoingInstanceId,
                OutgoingUserId = request.OutgoingUserId
            };
            // The test runs synchronously against the SendToEmail address, with the two literal
            // strings passed as the subject and body arguments. Only the tester's message and sent
            // flag are copied into the response.
            var result = _accountSettingsTester.TestOutgoingEmail(settings, request.SendToEmail, "EmailAccountOptionsTestEmailSubject", "EmailAccountOptionsTestEmailBody");
            return Ok(new EmailAccountOptionsTestResponse
            {
                OutgoingMessage = result.OutgoingMessage,
                OutgoingSent = result.OutgoingSent
            });
        }
    }
}
