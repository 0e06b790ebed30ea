/*
 * Loads and saves the settings that decide who gets alert emails, and reads logged alert emails,
 * contacts and the alert log. A settings object is made of a sender-response mode plus three
 * address lists, each list kept in its own repository. The only-respond-to list is read and
 * written only when the mode is OnlySenders, so loading and saving treat it the same way. The
 * other two lists are handled in every mode. Recipient methods save a recipient, or reset one to
 * NotSent so it can be retried.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class AlertRecipientManager : IAlertRecipientManager
    {
        private readonly IAlertRecipientsLogRepository _alertRecipientsLogRepository;
        private readonly IContactRepository _contactRepository;
        private readonly IOutgoingEmailAttachmentRepository _outgoingEmailAttachmentRepository;
        private readonly IOutgoingEmailRecipientRepository _outgoingEmailRecipientRepository;
        private readonly IOptionsRepository _optionsRepository;
        private readonly IAlertRecipientNotifyOnIssueRepository _alertRecipientNotifyOnIssueRepository;
        private readonly IAlertRecipientAlwaysNotifyRepository _alertRecipientAlwaysNotifyRepository;
        private readonly IAlertRecipientOnlySenderRepository _alertRecipientOnlySenderRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        public AlertRecipientManager(
            IAlertRecipientsLogRepository alertRecipientsLogRepository,
            IContactRepository contactRepository,
            IOutgoingEmailAttachmentRepository outgoingEmailAttachmentRepository,
            IOutgoingEmailRecipientRepository outgoingEmailRecipientRepository,
            IOptionsRepository optionsRepository,
            IAlertRecipientNotifyOnIssueRepository alertRecipientNotifyOnIssueRepository,
            IAlertRecipientAlwaysNotifyRepository alertRecipientAlwaysNotifyRepository,
            IAlertRecipientOnlySenderRepository alertRecipientOnlySenderRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _alertRecipientsLogRepository = alertRecipientsLogRepository;
            _contactRepository = contactRepository;
            _outgoingEmailAttachmentRepository = outgoingEmailAttachmentRepository;
            _outgoingEmailRecipientRepository = outgoingEmailRecipientRepository;
            _optionsRepository = optionsRepository;
            _alertRecipientNotifyOnIssueRepository = alertRecipientNotifyOnIssueRepository;
            _alertRecipientAlwaysNotifyRepository = alertRecipientAlwaysNotifyRepository;
            _alertRecipientOnlySenderRepository = alertRecipientOnlySenderRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        /// <summary>
        /// Returns null when the log holds no email with this id. Otherwise the attachments and
        /// recipients are read from their own repositories by the same email id and appended to the
        /// email's lists.
        /// </summary>
        public async Task<AlertRecipientEmail> GetAsync(int emailId)
        {
            var email = await _alertRecipientsLogRepository.GetAsync(emailId).ConfigureAwait(false);
            if (email is not null)
            {
                email.Attachments.AddRange(await _outgoingEmailAttachmentRepository.GetForAsync(emailId).ConfigureAwait(false));
                email.Recipients.AddRange(await _outgoingEmailRecipientRepository.GetForAsync(emailId).ConfigureAwait(false));
            }
            return email;
        }

        /// <summary>
        /// Passes the contact repository's pairs straight through, with no filtering or ordering
        /// here.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetContactsAsync()
        {
            return _contactRepository.GetAllAsync();
        }

        public Task<IEnumerable<AlertRecipientLogItem>> GetLogAsync(DateTime fromDate, DateTime toDate)
        {
            return _alertRecipientsLogRepository.GetLogAsync(fromDate, toDate);
        }

        /// <summary>
        /// Builds the settings from up to four reads. OnlyRespondTo stays empty unless the stored
        /// mode is OnlySenders, while AlwaysNotify and NotifyOnIssue are filled whatever the mode.
        /// </summary>
        public async Task<AlertRecipientSettings> GetSettingsAsync()
        {
            var settings = new AlertRecipientSettings();
            settings.SenderResponseMode = await _optionsRepository.GetSenderResponseModeAsync().ConfigureAwait(false);

            if (settings.SenderResponseMode == SenderResponseMode.OnlySenders)
            {
                settings.OnlyRespondTo.AddRange(await _alertRecipientOnlySenderRepository.GetAllAsync().ConfigureAwait(false));
            }

            settings.AlwaysNotify.AddRange(await _alertRecipientAlwaysNotifyRepository.GetAllAsync().ConfigureAwait(false));
            settings.NotifyOnIssue.AddRange(await _alertRecipientNotifyOnIssueRepository.GetAllAsync().ConfigureAwait(false));

            return settings;
        }

        public async Task SaveSettingsAsync(AlertRecipientSettings settings)
        {
            // The mode is saved before the lists. The only-respond-to list is synchronised only
            // in OnlySenders mode, the only mode in which it is loaded.
            await _optionsRepository.SaveSenderResponseModeAsync(settings.SenderResponseMode).ConfigureAwait(false);

            if (settings.SenderResponseMode == SenderResponseMode.OnlySenders)
            {
                // The stored list is read again here so that the comparison runs against what is
                // persisted now, not against what GetSettingsAsync returned earlier.
                var existingOnlyRespondTo = await _alertRecipientOnlySenderRepository.GetAllAsync().ConfigureAwait(false);
                await _associatedObjectUpdateService.UpdateAsync(
                    item => item.Value.ToUpperInvariant(),
                    existingOnlyRespondTo,
                    settings.OnlyRespondTo,
                    item => _alertRecipientOnlySenderRepository.AddAsync(item.Value),
                    (item1, item2) => Task.CompletedTask,
                    item => _alertRecipientOnlySenderRepository.DeleteAsync(item.Value)).ConfigureAwait(false);
            }

            // The same synchronisation as above, with the same case-blind key, for the
            // always-notify list. It runs in every mode.
            var existingAlwaysNotify = await _alertRecipientAlwaysNotifyRepository.GetAllAsync().ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Value.ToUpperInvariant(),
                existingAlwaysNotify,
                settings.AlwaysNotify,
                item => _alertRecipientAlwaysNotifyRepository.AddAsync(item.Value),
                (item1, item2) => Task.CompletedTask,
                item => _alertRecipientAlwaysNotifyRepository.DeleteAsync(item.Value)).ConfigureAwait(false);

            // The same scheme again for the notify-on-issue list, which runs last.
            var existingNotifyOnIssue = await _alertRecipientNotifyOnIssueRepository.GetAllAsync().ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.Value.ToUpperInvariant(),
                existingNotifyOnIssue,
                settings.NotifyOnIssue,
                item => _alertRecipientNotifyOnIssueRepository.AddAsync(item.Value),
                (item1, item2) => Task.CompletedTask,
                item => _alertRecipientNotifyOnIssueRepository.DeleteAsync(item.Value)).ConfigureAwait(false);
        }

        public Task AddRecipientAsync(OutgoingEmailRecipient outgoingEmailRecipient)
        {
            return _outgoingEmailRecipientRepository.SaveAsync(outgoingEmailRecipient);
        }

        /// <summary>
        /// Reads the recipient, sets only its status back to NotSent, and saves the whole record as
        /// it was read.
        /// </summary>
        public async Task RetryRecipientAsync(int recipientId)
        {
            var recipient = await _outgoingEmailRecipientRepository.GetAsync(recipientId).ConfigureAwait(false);
            recipient.Status = OutgoingEmailStatus.NotSent;
            await _outgoingEmailRecipientRepository.SaveAsync(recipient).ConfigureAwait(false);
        }
    }
}
