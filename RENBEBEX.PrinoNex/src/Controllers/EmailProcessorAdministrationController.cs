/*
 * Serves the gateway administrator pages for the email processor: a settings landing page, the
 * email alert and always-notify lists, the account settings form and the email rules list.
 * EmailAlerts and Rules read straight from the email processor repository and record whether the
 * user came in through a passthrough sign-in. The account settings form converts the download-from
 * date between local time and UTC. When outgoing is marked as matching incoming, it copies the
 * incoming values to outgoing before saving. The two static helpers give the disabled marker for
 * paging controls.
 */
using BOL.Enums;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers
{
    /// <summary>
    /// Only gateway admins can open these pages, and the database and selection checks are skipped
    /// for them.
    /// </summary>
    [RoleAuthorize(BOL.Domain.Enums.Security.Role.GatewayAdmin)]
    [Route("Admin/EmailProcessor")]
    [IgnoreDatabaseValidation]
    [IgnoreSelectionValidation]
    public class EmailProcessorAdministrationController : BaseLayoutController
    {
        private readonly IEmailAccountSettingsRepository _emailAccountSettingsRepository;
        private readonly ITranslationService _translationService;
        private readonly IEmailProcessorRepository _emailProcessorRepository;
        private readonly IGatewayOptionsRepository _gatewayOptionsRepository;
        private readonly IEmailProcessorLogRepository _emailProcessorLogRepository;
        public EmailProcessorAdministrationController(
            IEmailAccountSettingsRepository emailAccountSettingsRepository,
            ITranslationService translationService,
            IEmailProcessorRepository emailProcessorRepository,
            IGatewayOptionsRepository gatewayOptionsRepository,
            IEmailProcessorLogRepository emailProcessorLogRepository)
        {
            _emailAccountSettingsRepository = emailAccountSettingsRepository;
            _translationService = translationService;
            _emailProcessorRepository = emailProcessorRepository;
            _gatewayOptionsRepository = gatewayOptionsRepository;
            _emailProcessorLogRepository = emailProcessorLogRepository;
        }

        /// <summary>
        /// Returns "disabled" for page 1 or lower: page 1 gives "disabled" and page 2 gives an
        /// empty string.
        /// </summary>
        public static string DisableOnFirstPage(int currentPage)
        {
            return currentPage <= 1 ? "disabled" : "";
        }

        /// <summary>
        /// Returns "disabled" once the current page reaches or passes the total: page 5 of 5 gives
        /// "disabled" and page 4 of 5 an empty string; a total of zero also gives "disabled" for
        /// any page from 0 up.
        /// </summary>
        public static string DisableOnLastPage(int currentPage, int totalPages)
        {
            return currentPage >= totalPages ? "disabled" : "";
        }

        [Route("Settings")]
        public ActionResult Settings()
        {
            return View();
        }

        [Route("EmailAlerts")]
        public ActionResult EmailAlerts()
        {
            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();

            EmailProcessorEmailAlertsViewModel viewModel = new EmailProcessorEmailAlertsViewModel();
            viewModel.IsPassThrough = principalities.FromPassthrough();
            // The response type read here decides below whether the whitelist is loaded at all.
            viewModel.ResponseToEmailSender = _gatewayOptionsRepository.GetResponseToEmailSenderType();
            viewModel.EmailAddressList = _emailProcessorRepository.GetAllEmailAlertRecipients()
                .Select(e => new EmailAlertDestination()
                {
                    EmailID = e.lEmailAlertRecipientID,
                    EmailAddress = e.sEmailAlertRecipientAddress,
                    AllEvents = e.bAllEvents
                }).ToList();
            viewModel.AlwaysNotifyList = _emailProcessorRepository.GetAlwaysNotifyList()
                .Select(e => new EmailAddress()
                {
                    Id = e.lEmailProcessorAlwaysNotifyID,
                    Address = e.sEmailAddress
                })
                .ToList();
            // For any other response type the whitelist is set to an empty list, never left null.
            if (viewModel.ResponseToEmailSender == ResponseToEmailSenderType.Whitelist)
            {
                viewModel.ResponseWhitelist = _emailProcessorRepository.GetResponseWhiteList()
                    .Select(e => new EmailAddress()
                    {
                        Id = e.lEmailProcessorResponseWhitelistID,
                        Address = e.sEmailAddress
                    }).ToList();
            }
            else
            {
                viewModel.ResponseWhitelist = new List<EmailAddress>();
            }

            return View(viewModel);
        }

        [Route("AccountSettings")]
        [HttpGet]
        public async Task<ActionResult> AccountSettings()
        {
            EmailProcessorSettingsViewModel model = new EmailProcessorSettingsViewModel();
            // Authentication type names come back as translation keys and are translated here for
            // display; the numeric keys stay the same.
            model.IncomingAuthenticationTypes = _emailAccountSettingsRepository.GetIncomingAuthenticationTypes().Select(x => new KeyValuePair<int, string>(x.Key, _translationService.GetTranslation(x.Value))).ToList();
            model.OutgoingAuthenticationTypes = _emailAccountSettingsRepository.GetOutgoingAuthenticationTypes().Select(x => new KeyValuePair<int, string>(x.Key, _translationService.GetTranslation(x.Value))).ToList();
            model.IncomingEncryptionTypes = _emailAccountSettingsRepository.GetEncryptionTypes();
            //the encryption type starttls is internally CombineToAny as this type will combine with the firewall security.
            //we need to display it as STARTTLS for the end users.
            model.OutgoingEncryptionTypes = _emailAccountSettingsRepository.GetEncryptionTypes().Select(x => x.Key == 2 ? new KeyValuePair<byte, string>(x.Key, "STARTTLS") : x);
            model.IncomingProtocols = _emailAccountSettingsRepository.GetIncomingProtocols();

            model.AccountSettings = await _emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
            // The stored date is shown in the server's local time; the POST action turns it back
            // into UTC.
            if (model.AccountSettings.DownloadFrom.HasValue)
            {
                model.LocalisedDownloadFrom = model.AccountSettings.DownloadFrom.Value.LocalDateTime;
            }
            // The matching box starts ticked only when account name, password, authentication and
            // encryption are all equal.
            model.SameAsIncoming = OutgoingIncomingMatch(model.AccountSettings);

            return View(model);
        }

        [Route("AccountSettings")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> AccountSettings(EmailProcessorSettingsViewModel model)
        {
            if (model.LocalisedDownloadFrom.HasValue)
            {
                // With no date entered, the posted DownloadFrom is saved as it came.
                model.AccountSettings.DownloadFrom = model.LocalisedDownloadFrom.Value.ToUniversalTime();
            }

            if (model.SameAsIncoming)
            {
                // When the box is ticked, account name, authentication and encryption are always
                // copied from incoming to outgoing.
                model.AccountSettings.OutgoingAuthentication = model.AccountSettings.IncomingAuthentication;
                model.AccountSettings.OutgoingAccountName = model.AccountSettings.IncomingAccountName;
                model.AccountSettings.OutgoingEncryption = model.AccountSettings.IncomingEncryption;
                //If Should match is checked don't update outgoing password if Incomeing Password not updated
                if (string.IsNullOrEmpty(model.AccountSettings.IncomingPassword))
                {
                    // An empty incoming password is taken to mean it was not changed, so the
                    // outgoing password gets the stored incoming password, read again from the
                    // repository.
                    BOL.Domain.Emails.AccountSettings anotherBackup = await _emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
                    model.AccountSettings.OutgoingPassword = anotherBackup.IncomingPassword;
                }
                else
                {
                    model.AccountSettings.OutgoingPassword = model.AccountSettings.IncomingPassword;
                }
            }

            // When the box is not ticked, the outgoing fields are saved exactly as posted.
            await _emailAccountSettingsRepository.SaveAsync(model.AccountSettings).ConfigureAwait(false);

            return RedirectToAction("Settings");
        }

        [Route("Rules")]
        public ActionResult Rules()
        {
            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();

            EmailProcessorRulesViewModel viewModel = new EmailProcessorRulesViewModel();
            // Tells the rules view whether the user came from the data entry email importer page.
            viewModel.ReferrerWasEmailImporterPage = IsReferrerEmailImporterPage();
            viewModel.EmailRules = _emailProcessorRepository.GetAllEmailRules();
            viewModel.IsPassThrough = principalities.FromPassthrough();

            return View(viewModel);
        }

        private bool OutgoingIncomingMatch(BOL.Domain.Emails.AccountSettings settings)
        {
            bool emailAccountNamesMatch = settings.IncomingAccountName == settings.OutgoingAccountName;
            // Plain string equality, so two null passwords count as matching.
            bool passwordsMatch = settings.IncomingPassword == settings.OutgoingPassword;
            bool authenticationMatch = settings.IncomingAuthentication == settings.OutgoingAuthentication;
            bool encryptionMatch = settings.IncomingEncryption == settings.OutgoingEncryption;

            return emailAccountNamesMatch
                && passwordsMatch
                && authenticationMatch
                && encryptionMatch;
        }

        private bool IsReferrerEmailImporterPage()
        {
            // With no Referer header the check runs on an empty string and returns false; Contains
            // here is a case-sensitive substring test.
            string referrerUrl = this.Request.Headers.Referer.Any() ? this.Request.Headers.Referer.First() : "";
            return referrerUrl.Contains("DataEntry/emailimporter");
        }
    }
}
