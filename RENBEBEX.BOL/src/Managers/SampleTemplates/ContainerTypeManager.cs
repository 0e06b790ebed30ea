/*
 * Coordinates container-type storage with the object log and user lookup. Creates and updates go
 * to the container-type repository first, and each is then recorded in the object log under the id
 * that the repository returns. Reading a single container type also fills in the name of the user
 * who last updated it. Listing and lookup by name pass straight through to the repository.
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
    public class ContainerTypeManager : IContainerTypeManager
    {
        private readonly IContainerTypeRepository _containerTypeRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;

        public ContainerTypeManager(
            IContainerTypeRepository containerTypeRepository,
            IObjectLogRepository objectLogRepository,
            IUsersRepository usersRepository)
        {
            _containerTypeRepository = containerTypeRepository;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
        }

        public async Task<int> AddAsync(ContainerType containerType, UserPrincipalities userPrincipalities)
        {
            // The record is stored first so that the repository's id exists before the
            // CreatedManually entry is written against it. If the add throws, no log entry is
            // written. The same id is returned to the caller.
            var id = await _containerTypeRepository.AddAsync(containerType, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.ContainerType, id, Domain.Enums.Objects.LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return id;
        }

        public Task<IEnumerable<ContainerType>> GetAllAsync()
        {
            return _containerTypeRepository.GetAllAsync();
        }

        public async Task<ContainerType> GetAsync(int containerTypeId)
        {
            var containerType = await _containerTypeRepository.GetAsync(containerTypeId).ConfigureAwait(false);

            // The user lookup runs only when UpdateUserId has a value. A user that cannot be found
            // gives an empty UpdateUsername rather than null.
            if (containerType.UpdateUserId.HasValue)
            {
                var user = await _usersRepository.GetByIdAsync(containerType.UpdateUserId.Value).ConfigureAwait(false);
                containerType.UpdateUsername = user?.Name ?? string.Empty;
            }

            return containerType;
        }

        public Task<ContainerType> GetByNameAsync(ContainerType containerType)
        {
            return _containerTypeRepository.GetByNameAsync(containerType);
        }

        public async Task<int> UpdateAsync(ContainerType containerType, UserPrincipalities userPrincipalities)
        {
            // The Changed entry is logged against the id returned by the repository update, not
            // against containerType's own id. That same id is returned.
            var id = await _containerTypeRepository.UpdateAsync(containerType, userPrincipalities).ConfigureAwait(false);

            await _objectLogRepository.AddAsync(ObjectType.ContainerType, id, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

            return id;
        }
    }
}
