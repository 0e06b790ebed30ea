/*
 * Serves the administrator pages for the mail account used by the email processor: the GET action
 * fills dropdowns and the stored settings, and the POST action saves the edited settings. GET
 * converts the stored download-from time to server local time and pre-ticks "same as incoming"
 * when every credential pair already matches. POST reverses that local-time conversion, copies
 * incoming credentials onto the outgoing ones when that box is ticked, and saves. When the form
 * also carries a "copy" field, the outgoing settings are then pushed into the email options of
 * every data database. It finishes by redirecting to the Settings view.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Emails;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Emails;

[RoleAuthorize(BOL.Domain.Enums.Security.Role.Administrator)]
[Route("Admin/EmailProcessor")]
[IgnoreDatabaseValidation]
public class EmailProcessorAdministrationController : BaseLayoutController
{
    private readonly IEmailAccountSettingsRepository _emailAccountSettingsRepository;
    private readonly ITranslationService _translationService;
    private readonly IDataDatabaseRepository _dataDatabaseRepository;
    /// <summary>
    /// Factory that returns the email options repository for a given data database id, so that each
    /// database's options can be read and written separately.
    /// </summary>
    private readonly Func<int, IEmailAccountOptionsRepository> _emailAccountOptionsRepositoryFunc;
    
    public EmailProcessorAdministrationController(
        IEmailAccountSettingsRepository emailAccountSettingsRepository,
        ITranslationService translationService,
        IDataDatabaseRepository dataDatabaseRepository,
        Func<int, IEmailAccountOptionsRepository> emailAccountOptionsRepositoryFunc)
    {
        _emailAccountSettingsRepository = emailAccountSettingsRepository;
        _translationService = translationService;
        _dataDatabaseRepository = dataDatabaseRepository;
        _emailAccountOptionsRepositoryFunc = emailAccountOptionsRepositoryFunc;
    }

    [Route("Settings")]
    public ActionResult Settings()
    {
        return View();
    }

    [Route("AccountSettings")]
    [HttpGet]
    public async Task<ActionResult> AccountSettingsAsync()
    {
        var model = new EmailProcessorSettingsViewModel();

        // The same translated authentication list is used for both the incoming and the outgoing
        // dropdown.
        var encryptionTypes = _emailAccountSettingsRepository.GetAuthenticationTypes().Select(x=> new KeyValuePair<int, string>(x.Key, _translationService.GetTranslation(x.Value))).ToList();
        model.IncomingAuthenticationTypes = encryptionTypes;
        model.OutgoingAuthenticationTypes = encryptionTypes;
        model.IncomingEncryptionTypes = _emailAccountSettingsRepository.GetEncryptionTypes();
        // For outgoing mail, TLS encryption is shown as STARTTLS. The stored key stays the same
        // and only the label changes.
        model.OutgoingEncryptionTypes = _emailAccountSettingsRepository.GetEncryptionTypes().Select(x => x.Key == (byte)EmailEncryption.TLS ? new KeyValuePair<byte, string>(x.Key, "STARTTLS") : x);
        model.IncomingProtocols = _emailAccountSettingsRepository.GetIncomingProtocols();
        model.AccountSettings = await _emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
        // The stored time is shown in server local time, and the POST action turns it back into
        // UTC.
        if (model.AccountSettings.DownloadFrom.HasValue)
        {
            model.LocalisedDownloadFrom = model.AccountSettings.DownloadFrom.Value.LocalDateTime;
        }
        // Pre-ticks "same as incoming" only when all eight credential pairs compared by
        // OutgoingIncomingMatch are already equal.
        model.SameAsIncoming = OutgoingIncomingMatch(model.AccountSettings);
        return View(model);
    }

    [Route("AccountSettings")]
    [HttpPost]
    [ValidateAntiForgeryToken]
    public async Task<ActionResult> AccountSettingsAsync(EmailProcessorSettingsViewModel model)
    {
        if (model.LocalisedDownloadFrom.HasValue)
        {
            // Undoes the local-time conversion made for display. When no date is posted,
            // DownloadFrom keeps whatever value was bound from the form.
            model.AccountSettings.DownloadFrom = model.LocalisedDownloadFrom.Value.ToUniversalTime();
        }
        // The outgoing fields posted from the form are overwritten by their incoming counterparts.
        // Outgoing port, server and sender fields are not touched here.
        if (model.SameAsIncoming)
        {
            model.AccountSettings.OutgoingAuthentication = model.AccountSettings.IncomingAuthentication;
            model.AccountSettings.OutgoingAccountName = model.AccountSettings.IncomingAccountName;
            model.AccountSettings.OutgoingEncryption = model.AccountSettings.IncomingEncryption;
            model.AccountSettings.OutgoingCertificateThumbprint = model.AccountSettings.CertificateThumbprint;
            model.AccountSettings.OutgoingClientId = model.AccountSettings.ClientId;
            model.AccountSettings.OutgoingInstanceId = model.AccountSettings.InstanceId;
            model.AccountSettings.OutgoingUserId = model.AccountSettings.UserId;
            
            // Empty password means they didn't make a change so use old password.
            if (string.IsNullOrEmpty(model.AccountSettings.IncomingPassword))
            {
                // Reads the settings again from the repository, before the save below, so that the
                // outgoing password takes the incoming password that is already stored.
                var result =  await _emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
                model.AccountSettings.OutgoingPassword = result.IncomingPassword;
            }
            else
            {
                model.AccountSettings.OutgoingPassword = model.AccountSettings.IncomingPassword;
            }
        }

        // Must happen before the copy step, which reads from model.AccountSettings and not from
        // the store.
        await _emailAccountSettingsRepository.SaveAsync(model.AccountSettings).ConfigureAwait(false);

        // The key only has to be present in the posted form for the copy to run. Its value is not
        // checked.
        if (Request.Form.ContainsKey("copy"))
        {
            var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

            foreach (var database in databases)
            {
                var repository = _emailAccountOptionsRepositoryFunc.Invoke(database.Id);
                // A database with no stored options gets a new options object, which is filled in
                // below and passed to UpdateAsync.
                var options = await repository.GetAsync().ConfigureAwait(false) ?? new (); 
                
                options.OutgoingCertificateThumbprint = model.AccountSettings.OutgoingCertificateThumbprint;
                options.OutgoingClientId = model.AccountSettings.OutgoingClientId;
                options.OutgoingInstanceId = model.AccountSettings.OutgoingInstanceId;
                options.OutgoingPort = model.AccountSettings.OutgoingPort;
                options.OutgoingUserId = model.AccountSettings.OutgoingUserId;
                // When no outgoing authentication is posted, the stored value is kept.
                if (model.AccountSettings.OutgoingAuthentication.HasValue)
                {
                    options.Authentication = (int)model.AccountSettings.OutgoingAuthentication.Value;
                }
                options.Encryption = model.AccountSettings.OutgoingEncryption;
                options.EmailAddress = model.AccountSettings.OutgoingFromEmail;
                options.AgentName = model.AccountSettings.OutgoingFromName;
                options.SMTPServer = model.AccountSettings.SMTPServer;
                options.AccountName = model.AccountSettings.OutgoingAccountName;
                // Empty password means it was not changed, so the stored one is kept.
                if (!string.IsNullOrEmpty(model.AccountSettings.OutgoingPassword))
                {
                    options.Password = model.AccountSettings.OutgoingPassword;
                }

                await repository.UpdateAsync(options).ConfigureAwait(false);
            }
        }
        
        // Redirecting after the save means that a browser refresh does not post the form again.
        return RedirectToAction("Settings");
    }

    /// <summary>
    /// Returns true when the account name, password, authentication, encryption, client id,
    /// instance id, user id and certificate thumbprint are equal in both directions. Servers, ports
    /// and sender details are not compared, so settings that differ only in the outgoing server
    /// still count as a match.
    /// </summary>
    private bool OutgoingIncomingMatch(AccountSettings settings)
    {
        return settings.IncomingAccountName == settings.OutgoingAccountName
               && settings.IncomingPassword == settings.OutgoingPassword
               && settings.IncomingAuthentication == settings.OutgoingAuthentication
               && settings.IncomingEncryption == settings.OutgoingEncryption
               && settings.ClientId == settings.OutgoingClientId
               && settings.InstanceId == settings.OutgoingInstanceId
               && settings.UserId == settings.OutgoingUserId
               && settings.CertificateThumbprint == settings.OutgoingCertificateThumbprint;
    }
}
