/*
 * Forwards obligation type reads, writes, link checks, deletes and restores to the obligation type
 * repository, with no logic of its own. Write, delete and restore calls take the user's
 * principalities first and pass them to the repository after the entity or id.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationTypeManager : IObligationTypeManager
    {
        private readonly Interfaces.Repositories.Data.Obligations.IObligationTypeRepository _obligationTypeRepository;

        public ObligationTypeManager(Interfaces.Repositories.Data.Obligations.IObligationTypeRepository obligationTypeRepository)
        {
            _obligationTypeRepository = obligationTypeRepository;
        }

        public Task<IEnumerable<ObligationType>> GetAsync() => _obligationTypeRepository.GetAsync();

        public Task<IEnumerable<ObligationType>> GetDeletedAsync() => _obligationTypeRepository.GetDeletedAsync();

        public Task<ObligationType> GetByNameAsync(string name) => _obligationTypeRepository.GetByNameAsync(name);

        /// <summary>
        /// The int that comes back is the repository's result, unchanged.
        /// </summary>
        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationType obligationType) =>
            await _obligationTypeRepository.AddAsync(obligationType, userPrincipalities).ConfigureAwait(false);

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationType obligationType) =>
            await _obligationTypeRepository.UpdateAsync(obligationType, userPrincipalities).ConfigureAwait(false);

        /// <summary>
        /// DeleteAsync does not consult this check; it stays a separate call.
        /// </summary>
        public Task<bool> IsLinkedAsync(int obligationTypeId) => _obligationTypeRepository.IsLinkedAsync(obligationTypeId);

        public async Task DeleteAsync(UserPrincipalities userPrincipalities, int obligationTypeId) =>
            await _obligationTypeRepository.DeleteAsync(obligationTypeId, userPrincipalities).ConfigureAwait(false);

        /// <summary>
        /// The repository's task is returned as it is rather than awaited, unlike DeleteAsync.
        /// </summary>
        public Task RestoreAsync(UserPrincipalities userPrincipalities, int obligationTypeId) =>
            _obligationTypeRepository.RestoreAsync(obligationTypeId, userPrincipalities);
    }
}
