/*
 * Creates, reads and updates data qualifiers through a repository, adds an object log entry after
 * each create or update, and fills in the display name of the last updating user on reads. Writes
 * go to the qualifier repository first and to the log second, so the log entry always uses the id
 * the repository returned. Reads look up a user only when the qualifier carries an update user id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

namespace RENBEBEX.BOL.Managers.DataQualifiers
{
    public class DataQualifierManager : IDataQualifierManager
    {
        private readonly IDataQualifierRepository _dataQualifierRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;

        public DataQualifierManager(IDataQualifierRepository dataQualifierRepository, IObjectLogRepository objectLogRepository, IUsersRepository usersRepository)
        {
            _dataQualifierRepository = dataQualifierRepository;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
        }

        public async Task<int> AddAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities)
        {
            // Zeroing the id keeps any caller-set id out of the insert. The repository's return
            // value then becomes the qualifier's id, so the CreatedManually log entry refers to
            // the new record.
            dataQualifier.Id = 0;
            var result = await _dataQualifierRepository.AddAsync(dataQualifier, userPrincipalities).ConfigureAwait(false);
            dataQualifier.Id = result;
            await _objectLogRepository.AddAsync(ObjectType.DataQualifier, dataQualifier.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return dataQualifier.Id;
        }

        public Task<IEnumerable<FilteredDataQualifier>> GetAllAsync()
        {
            return _dataQualifierRepository.GetAllAsync();
        }

        public async Task<DataQualifier> GetAsync(int id)
        {
            var dataQualifier = await _dataQualifierRepository.GetAsync(id).ConfigureAwait(false);

            // A qualifier that is not found is returned as null, and no user lookup is made.
            if (dataQualifier == null) return dataQualifier;

            // The username is set only when an update user id exists and that user is found.
            // Otherwise UpdateUsername keeps whatever the repository put there.
            if (dataQualifier.UpdateUserId != null)
            {
                var user = await _usersRepository.GetByIdAsync(dataQualifier.UpdateUserId.Value).ConfigureAwait(false);
                if (user != null) {
                    dataQualifier.UpdateUsername= user.Name;
                }
            }

            return dataQualifier;
        }
        /// <summary>
        /// This does the same user-name enrichment as GetAsync, but looks the qualifier up by name,
        /// and a missing one comes back as null.
        /// </summary>
        public async Task<DataQualifier> GetByNameAsync(string name)
        {
            var dataQualifier = await _dataQualifierRepository.GetByNameAsync(name).ConfigureAwait(false);

            if (dataQualifier != null)
            {
                if (dataQualifier.UpdateUserId != null)
                {
                    var user = await _usersRepository.GetByIdAsync(dataQualifier.UpdateUserId.Value).ConfigureAwait(false);
                    if (user != null)
                    {
                        dataQualifier.UpdateUsername = user.Name;
                    }
                }
            }

            return dataQualifier;
        }

        public async Task<int> UpdateAsync(DataQualifier dataQualifier, UserPrincipalities userPrincipalities)
        {
            // The repository's return value overwrites the qualifier's id before logging. The
            // Changed log entry and the returned number therefore both use what the repository
            // reports, not the id the caller passed in.
            var result = await _dataQualifierRepository.UpdateAsync(dataQualifier, userPrincipalities).ConfigureAwait(false);
            dataQualifier.Id = result;
            await _objectLogRepository.AddAsync(ObjectType.DataQualifier, dataQualifier.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            return dataQualifier.Id;
        }
    }
}
