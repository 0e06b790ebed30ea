/*
 * Maintains sample types together with their aliases, the QA/QC sample-point locations and the
 * object log. Creating and updating run the same chain: the sample-type repository write, then the
 * alias update through the alias manager, then QA/QC location creation, then a log entry under the
 * resulting id. Reading one sample type adds the updating user's name and its aliases. The other
 * reads and name validation pass through to the repository.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Aliases;
using RENBEBEX.BOL.Interfaces.Managers.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Managers.SampleTypes
{
    public class SampleTypeManager : ISampleTypeManager
    {
        private readonly ISampleTypeRepository _sampleTypeRepository;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly IUsersRepository _usersRepository;
        private readonly IAliasManager _aliasManager;

        public SampleTypeManager(
            ISampleTypeRepository sampleTypeRepository,
            ISamplePointRepository samplePointRepository,
            IObjectLogRepository objectLogRepository,
            IUsersRepository usersRepository,
            IAliasManager aliasManager)
        {
            _sampleTypeRepository = sampleTypeRepository;
            _samplePointRepository = samplePointRepository;
            _objectLogRepository = objectLogRepository;
            _usersRepository = usersRepository;
            _aliasManager = aliasManager;
        }

        public async Task<int> AddAsync(SampleType sampleType, UserPrincipalities userPrincipalities)
        {
            var sampleTypeId = await _sampleTypeRepository.AddAsync(sampleType, userPrincipalities).ConfigureAwait(false);

            // The new id is written back onto sampleType before the later steps run. As a result,
            // the aliases and the CreatedManually log refer to the stored row, and the caller's
            // object also holds the id.
            sampleType.Id = sampleTypeId;

            await _aliasManager.UpdateAsync(ObjectType.SampleType, sampleType.Id, sampleType.Aliases, userPrincipalities).ConfigureAwait(false);
            // CreateQaQcLocationsAsync takes only the user context, not a sample type id, so it
            // runs after every add and every update.
            await _samplePointRepository.CreateQaQcLocationsAsync(userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SampleType, sampleType.Id, Domain.Enums.Objects.LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

            return sampleType.Id;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return _sampleTypeRepository.GetForUserAsync(userPrincipalities);
        }

        public Task<IEnumerable<FilteredSampleType>> GetAllAsync()
        {
            return _sampleTypeRepository.GetSampleTypesAsync();
        }

        public async Task<SampleType> GetAsync(int sampleTypeId)
        {
            // Returns null unchanged when nothing is found, with no further calls.
            var sampleType = await _sampleTypeRepository.GetAsync(sampleTypeId).ConfigureAwait(false);

            if (sampleType != null)
            {
                // GetValueOrDefault makes both null and 0 skip the user lookup. An unknown user
                // leaves UpdateUsername as it was loaded.
                if (sampleType.UpdateUserId.GetValueOrDefault() > 0)
                {
                    var userUpdater = await _usersRepository.GetByIdAsync(sampleType.UpdateUserId.Value).ConfigureAwait(false);

                    if (userUpdater != null)
                    {
                        sampleType.UpdateUsername = userUpdater.Name;
                    }
                }

                // Aliases are appended to whatever the Aliases list already holds after loading.
                sampleType.Aliases.AddRange(await _aliasManager.GetForObjectAsync(ObjectType.SampleType, sampleType.Id).ConfigureAwait(false));
            }

            return sampleType;
        }

        public async Task<int> UpdateAsync(SampleType sampleType, bool isNoSampleType, UserPrincipalities userPrincipalities)
        {
            var sampleTypeId = 0;

            // When isNoSampleType is true, the repository update is skipped and sampleTypeId stays
            // 0. The alias update, the QA/QC step and the Changed log then all receive 0, and 0 is
            // returned. Otherwise, the id returned by the repository is used throughout instead of
            // sampleType.Id.
            if (!isNoSampleType)
            {
                sampleTypeId = await _sampleTypeRepository.UpdateAsync(sampleType, userPrincipalities).ConfigureAwait(false);
            }

            await _aliasManager.UpdateAsync(ObjectType.SampleType, sampleTypeId, sampleType.Aliases, userPrincipalities).ConfigureAwait(false);
            await _samplePointRepository.CreateQaQcLocationsAsync(userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.SampleType, sampleTypeId, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

            return sampleTypeId;
        }

        public async Task<DuplicateEntity> ValidateNameAsync(string name, int sampleTypeId)
        {
            // Passes null as the repository's middle argument alongside the name and id. The
            // DuplicateEntity result comes straight from the repository.
            return await _sampleTypeRepository.ValidateNameAsync(name, null, sampleTypeId).ConfigureAwait(false);
        }
    }
}
