/*
 * Reads, updates and deletes the stored email account options record, writing an object-log entry
 * after each change. UpdateAsync merges the caller's options with the stored ones before saving,
 * so the incoming-server settings always come from storage. DeleteAsync reads the record before
 * removing it so the log can name its Id.
 */
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Options
{
    public class EmailAccountOptionsManager : IEmailAccountOptionsManager
    {
        private readonly IEmailAccountOptionsRepository _emailAccountOptionsRepository;
        private readonly IObjectLogRepository _objectLogRepository;

        public EmailAccountOptionsManager(
            IEmailAccountOptionsRepository emailAccountOptionsRepository,
            IObjectLogRepository objectLogRepository)
        {
            _emailAccountOptionsRepository = emailAccountOptionsRepository;
            _objectLogRepository = objectLogRepository;
        }

        public Task<EmailAccountOptions> GetAsync() => 
            _emailAccountOptionsRepository.GetAsync();

        public async Task UpdateAsync(EmailAccountOptions options, UserPrincipalities userPrincipalities)
        {
            // The stored record supplies the fields copied below and the Id written to the log.
            // When nothing is stored, a fresh EmailAccountOptions supplies those values instead.
            EmailAccountOptions currentOptions = await _emailAccountOptionsRepository.GetAsync().ConfigureAwait(false);
            if (currentOptions == null)
            {
                currentOptions = new EmailAccountOptions();
            }

            // Server, protocol, port and the remove-from-server flag on the caller's object are
            // overwritten with the stored values, so whatever the caller sent for them is
            // discarded.
            options.IncomingServer = currentOptions.IncomingServer;
            options.IncomingProtocol = currentOptions.IncomingProtocol;
            options.IncomingPort = currentOptions.IncomingPort;
            options.RemoveFromServer = currentOptions.RemoveFromServer;
            // A null or empty password means keep the stored one, so sending an empty password
            // saves the existing password rather than clearing it.
            if (string.IsNullOrEmpty(options.Password))
            {
                options.Password = currentOptions.Password;
            }

            await _emailAccountOptionsRepository.UpdateAsync(options).ConfigureAwait(false);

            // The log uses the stored record's Id, not the Id on options, and is written only
            // after the save completes.
            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.EmailAccountSettings,
                currentOptions.Id,
                Domain.Enums.Objects.LogEntryType.Changed,
                userPrincipalities).ConfigureAwait(false);
        }

        public async Task DeleteAsync(UserPrincipalities userPrincipalities)
        {
            // Read before deleting, because the Id needed for the log entry is gone once the
            // record is removed.
            var currentOptions = await _emailAccountOptionsRepository.GetAsync().ConfigureAwait(false);
            await _emailAccountOptionsRepository.DeleteAsync().ConfigureAwait(false);

            await _objectLogRepository.AddAsync(
                Domain.Enums.Objects.ObjectType.EmailAccountSettings,
                currentOptions.Id,
                Domain.Enums.Objects.LogEntryType.Deleted,
                userPrincipalities).ConfigureAwait(false);
        }
    }
}
