/*
 * Lets an administrator test email account settings before keeping them. The stored settings are
 * loaded and overwritten with the submitted incoming and outgoing values. Passwords are replaced
 * only when the request carries one, so a form that never shows the saved password can still be
 * tested. The merged settings go to the account tester together with an address for a test
 * message. The tester's connection and send outcome is copied into the response.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails;

[Route("api/emailaccount")]
[RoleAuthorize(Role.Admin)]
[ApiController]
[IgnoreDatabaseValidation]
public class EmailAccountApiController : ControllerBase
{
    /// <summary>
    /// Holds the saved settings object that each test starts from.
    /// </summary>
    private readonly IEmailAccountSettingsRepository _emailAccountSettingsRepository;
    /// <summary>
    /// Runs the incoming connection check and the outgoing send check on the merged settings.
    /// </summary>
    private readonly IAccountSettingsTester _accountSettingsTester;

    public EmailAccountApiController(
        IEmailAccountSettingsRepository emailAccountSettingsRepository,
        IAccountSettingsTester accountSettingsTester)
    {
        _emailAccountSettingsRepository = emailAccountSettingsRepository;
        _accountSettingsTester = accountSettingsTester;
    }

    [HttpPost]
    [Route("test")]
    public async Task<EmailTestResultResponse> TestEmailAccountSettingsAsync(TestEmailAccountSettingsRequest request)
    {
        // NOTE: We don't load from the request only as there are certain values we can't retrieve from the view, most notably the CertificatePassword this is actually done Angular side - We need to get the current settings from storage and override that which is NOT empty in the request.
        var settings = await _emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
        
        // Incoming Settings
        settings.IncomingAccountName = request.IncomingAccountName;
        // Non-password fields are copied unconditionally, so a null or blank value in the request
        // replaces the stored value for this test.
        settings.IncomingAuthentication = request.IncomingAuthentication;
        settings.IncomingEncryption = request.IncomingEncryption;
        settings.IncomingPort = request.IncomingPort;
        settings.IncomingProtocol = request.IncomingProtocol;
        settings.IncomingServer = request.IncomingServer;
        
        // Outgoing Settings
        settings.OutgoingAccountName = request.OutgoingAccountName;
        settings.OutgoingAuthentication = request.OutgoingAuthentication;
        settings.OutgoingEncryption = request.OutgoingEncryption;
        settings.OutgoingFromEmail = request.FromEmail;
        settings.OutgoingFromName = request.FromName;
        settings.OutgoingPort = request.OutgoingPort;
        settings.SMTPServer = request.SMTPServer;
        // The unprefixed certificate and identity fields and the Outgoing-prefixed set are each
        // taken from their matching request fields.
        settings.CertificateThumbprint = request.CertificateThumbprint;
        settings.ClientId = request.ClientId;
        settings.InstanceId = request.InstanceId;
        settings.UserId = request.UserId;
        settings.OutgoingCertificateThumbprint = request.OutgoingCertificateThumbprint;
        settings.OutgoingClientId = request.OutgoingClientId;
        settings.OutgoingInstanceId = request.OutgoingInstanceId;
        settings.OutgoingUserId = request.OutgoingUserId;
        
        // Update Passwords if not empty
        if (!string.IsNullOrWhiteSpace(request.IncomingPassword))
        {
            settings.IncomingPassword = request.IncomingPassword;
        }

        if (!string.IsNullOrWhiteSpace(request.OutgoingPassword))
        {
            settings.OutgoingPassword = request.OutgoingPassword;
        }

        // The outgoing password becomes whatever incoming password is now in effect, either the
        // one just supplied or the stored one. For example, IncomingPassword x, no
        // OutgoingPassword and OutgoingSameAsIncoming true leave both as x.
        if (request.OutgoingSameAsIncoming && string.IsNullOrEmpty(request.OutgoingPassword))
        {
            settings.OutgoingPassword = settings.IncomingPassword;
        }

        // The test runs synchronously on the merged object, and SendToEmail is passed only to the
        // tester.
        var result = _accountSettingsTester.Test(settings, request.SendToEmail);
        return new EmailTestResultResponse
            { IncomingConnected = result.IncomingConnected, IncomingMessage = result.IncomingMessage, OutgoingMessage = result.OutgoingMessage, OutgoingSent = result.OutgoingSent };
    }

}
