/*
 * Handles preservatives, which the repository treats as id and name pairs. Additions and renames
 * go to the preservative repository, and each is followed by an object-log entry under the id that
 * the repository returns. Listing all preservatives also resolves, item by item, the name of the
 * user who last updated each one. Lookup by name passes through and yields a nullable pair, so a
 * name with no match can come back as null.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;

namespace RENBEBEX.BOL.Managers.SampleTemplates
{
    public class PreservativeManager : IPreservativeManager
    {
        private readonly IPreservativeRepository _preservativeRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;

        public PreservativeManager(
            IPreservativeRepository preservativeRepository,
            IObjectLogRepository objectLogRepository,
            IUsersRepository usersRepository)
        {
            _preservativeRepository = preservativeRepository;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
        }

        public async Task AddAsync(string preservativeName, UserPrincipalities userPrincipalities)
        {
            // Only the name is supplied. The repository's new id is used just for the
            // CreatedManually log entry and is not returned to the caller.
            var id = await _preservativeRepository.AddAsync(preservativeName, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.Preservative, id, Domain.Enums.Objects.LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Preservative>> GetAllAsync()
        {
            var preservatives = await _preservativeRepository.GetAllAsync().ConfigureAwait(false);

            // Issues one user lookup per preservative that has an UpdateUserId, and the lookups
            // run one after another. For example, 3 such items mean 3 extra repository calls.
            foreach (var preservative in preservatives)
            {
                if (preservative.UpdateUserId.HasValue)
                {
                    var user = await _usersRepository.GetByIdAsync(preservative.UpdateUserId.Value).ConfigureAwait(false);
                    // An unknown user gives an empty UpdateUsername. Items without an UpdateUserId
                    // keep whatever the repository loaded.
                    preservative.UpdateUsername = user?.Name ?? string.Empty;
                }
            }

            return preservatives;
        }

        public Task<KeyValuePair<int, string>?> GetByNameAsync(string preservativeName)
        {
            return _preservativeRepository.GetByNameAsync(preservativeName);
        }

        public async Task UpdateAsync(KeyValuePair<int, string> preserativeType, UserPrincipalities userPrincipalities)
        {
            // The Changed log entry uses the id that the repository update returns, not the key
            // read from the pair here.
            var id = await _preservativeRepository.UpdateAsync(preserativeType, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.Preservative, id, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }
    }
}
