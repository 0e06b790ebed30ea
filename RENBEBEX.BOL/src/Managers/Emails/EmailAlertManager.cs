/*
 * Creates, reads, updates, deletes and restores email alerts together with their recipient
 * contacts, importers and importer events, and writes an object log entry for every change it
 * makes. Add and update first save the alert row to get its id. They then bring the three stored
 * child collections in line with those on the alert, and write the log entry last. Reading
 * assembles an alert from its stored row, the name of the user who last changed it and the three
 * child lists, each loaded from its own repository.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class EmailAlertManager : IEmailAlertManager
    {
        private readonly IEmailAlertRepository _emailAlertRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IEmailAlertContactRepository _emailAlertContactRepository;
        private readonly IEmailAlertImporterEventRepository _emailAlertImporterEventRepository;
        private readonly IEmailAlertImporterRepository _emailAlertImporterRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IObjectLogRepository _objectLogRepository;

        public EmailAlertManager(
            IEmailAlertRepository emailAlertRepository,
            IUsersRepository usersRepository,
            IEmailAlertContactRepository emailAlertContactRepository,
            IEmailAlertImporterEventRepository emailAlertImporterEventRepository,
            IEmailAlertImporterRepository emailAlertImporterRepository,
            IAssociatedObjectUpdateService associatedObjectUpdateService,
            IObjectLogRepository objectLogRepository)
        {           
            _emailAlertRepository = emailAlertRepository;
            _usersRepository = usersRepository;
            _emailAlertContactRepository = emailAlertContactRepository;
            _emailAlertImporterEventRepository = emailAlertImporterEventRepository;
            _emailAlertImporterRepository = emailAlertImporterRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _objectLogRepository = objectLogRepository;
        }

        public async Task<int> AddAsync(EmailAlert alert, UserPrincipalities userPrincipalities)
        {
            // Any incoming id is cleared before the insert; the id the repository returns is then
            // used by every child sync and by the log entry.
            alert.Id = 0;
            alert.Id = await _emailAlertRepository.AddAsync(alert, userPrincipalities).ConfigureAwait(false);

            // These must run after the alert is saved, because each one reads and writes child
            // rows by alert.Id.
            await UpdateContactsAsync(alert).ConfigureAwait(false);
            await UpdateImportersAsync(alert).ConfigureAwait(false);
            await UpdateImporterEventsAsync(alert).ConfigureAwait(false);            

            // The log entry comes last, so if a child sync throws, the alert stays saved without a
            // CreatedManually entry.
            await _objectLogRepository.AddAsync(ObjectType.EmailAlert, alert.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return alert.Id;
        }

        public async Task DeleteAsync(int id, UserPrincipalities userPrincipalities)
        {
            await _emailAlertRepository.DeleteAsync(id, userPrincipalities).ConfigureAwait(false);
            // Delete and restore each write one log entry after the repository call: Deleted here
            // and Restored in RestoreAsync.
            await _objectLogRepository.AddAsync(ObjectType.EmailAlert, id, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int id)
        {
            return _emailAlertRepository.GetAssociationsAsync(id);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAsync()
        {
            return _emailAlertRepository.GetAsync();
        }

        public async Task<EmailAlert> GetAsync(int id)
        {
            var emailAlert = await _emailAlertRepository.GetAsync(id).ConfigureAwait(false);

            // AlteredBy is set only when the alert has an update user id and that user is found;
            // otherwise it keeps what the repository filled in.
            if (emailAlert.UpdateUserId.HasValue)
            {
                var updateUser = await _usersRepository.GetByIdAsync(emailAlert.UpdateUserId.Value).ConfigureAwait(false);
                if (updateUser != null)
                {
                    emailAlert.AlteredBy = updateUser.Name;
                }
            }

            // Appends the child items loaded by alert id to the lists on the returned alert.
            emailAlert.Recipients.AddRange(await _emailAlertContactRepository.GetForAsync(id).ConfigureAwait(false));
            emailAlert.Importers.AddRange(await _emailAlertImporterRepository.GetForAsync(id).ConfigureAwait(false));
            emailAlert.ImporterEvents.AddRange(await _emailAlertImporterEventRepository.GetForAsync(id).ConfigureAwait(false));

            return emailAlert;
        }

        public Task<EmailAlert> GetByNameAsync(string name)
        {
            return _emailAlertRepository.GetByNameAsync(name);
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            return _emailAlertRepository.GetDeletedAsync();
        }

        public async Task RestoreAsync(int id, UserPrincipalities userPrincipalities)
        {
            await _emailAlertRepository.RestoreAsync(id, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.EmailAlert, id, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<int> UpdateAsync(EmailAlert alert, UserPrincipalities userPrincipalities)
        {
            // The id returned by the repository replaces the alert's id before the child syncs and
            // the Changed log entry use it.
            alert.Id = await _emailAlertRepository.UpdateAsync(alert, userPrincipalities).ConfigureAwait(false);

            await UpdateContactsAsync(alert).ConfigureAwait(false);
            await UpdateImportersAsync(alert).ConfigureAwait(false);
            await UpdateImporterEventsAsync(alert).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.EmailAlert, alert.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            return alert.Id;
        }

        /// <summary>
        /// Gives the update service the stored contacts and the alert's Recipients, matched by
        /// ContactId. It also passes delegates that add a recipient, remove one by ContactId, or
        /// handle a contact present in both lists.
        /// </summary>
        private async Task UpdateContactsAsync(EmailAlert emailAlert)
        {
            var alertContacts = await _emailAlertContactRepository.GetForAsync(emailAlert.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item.ContactId, 
                alertContacts, 
                emailAlert.Recipients, 
                item => _emailAlertContactRepository.AddAsync(emailAlert.Id, item), 
                async (updated, existing) =>
                {
                    // A changed SendSMS flag is applied by removing the stored contact and adding
                    // the updated one; if only other properties differ, nothing is written.
                    if (existing.SendSMS != updated.SendSMS)
                    {
                        await _emailAlertContactRepository.RemoveAsync(emailAlert.Id, existing.ContactId).ConfigureAwait(false);
                        await _emailAlertContactRepository.AddAsync(emailAlert.Id, updated).ConfigureAwait(false);
                    }
                }, 
                item => _emailAlertContactRepository.RemoveAsync(emailAlert.Id, item.ContactId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Importers are matched on the value itself, so a value found in both lists has nothing to
        /// change, and the update delegate does nothing.
        /// </summary>
        private async Task UpdateImportersAsync(EmailAlert emailAlert)
        {
            var alertImporters = await _emailAlertImporterRepository.GetForAsync(emailAlert.Id).ConfigureAwait(false);
            await _associatedObjectUpdateService.UpdateAsync(
                item => item, 
                alertImporters, 
                emailAlert.Importers, 
                item => _emailAlertImporterRepository.AddAsync(emailAlert.Id, item), 
                (updated, existing) => Task.CompletedTask,
                item => _emailAlertImporterRepository.RemoveAsync(emailAlert.Id, item)).ConfigureAwait(false);
        }

        private async Task UpdateImporterEventsAsync(EmailAlert emailAlert)
        {
            // Importer events are not compared: all stored ones are removed and each event on the
            // alert is added back by its Id, so an empty list leaves the alert with none.
            await _emailAlertImporterEventRepository.RemoveAllAsync(emailAlert.Id).ConfigureAwait(false);

            var importerEvents = emailAlert.ImporterEvents;
            foreach (var item in importerEvents)
            {
                await _emailAlertImporterEventRepository.AddAsync(emailAlert.Id, item.Id).ConfigureAwait(false);
            }
        }
    }
}
