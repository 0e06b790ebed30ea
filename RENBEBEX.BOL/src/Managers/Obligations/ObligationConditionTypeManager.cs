/*
 * Exposes obligation condition types by passing reads, writes, deletes, restores and link checks
 * through to the condition type repository. IsLinkedToABusinessAreaAsync is the only method with
 * logic of its own: it loads the type by id and reports whether its BusinessAreaId has a value.
 * Write calls take the user's principalities first and give them to the repository after the
 * entity or id.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class ObligationConditionTypeManager : IObligationConditionTypeManager
    {
        private readonly IObligationConditionTypeRepository _obligationConditionTypeRepository;

        public ObligationConditionTypeManager(IObligationConditionTypeRepository obligationConditionTypeRepository)
        {
            _obligationConditionTypeRepository = obligationConditionTypeRepository;
        }

        public Task<IEnumerable<ObligationConditionType>> GetAsync() => _obligationConditionTypeRepository.GetAsync();

        public Task<IEnumerable<ObligationConditionType>> GetDeletedAsync() =>
            _obligationConditionTypeRepository.GetDeletedAsync();

        /// <summary>
        /// The id has to resolve to a condition type, because BusinessAreaId is read from the
        /// loaded object. The answer is true exactly when BusinessAreaId is set: an id of 7 gives
        /// true, and null gives false.
        /// </summary>
        public async Task<bool> IsLinkedToABusinessAreaAsync(int conditionTypeId)
        {
            var conditionType = await _obligationConditionTypeRepository.GetByIdAsync(conditionTypeId)
                                                                        .ConfigureAwait(false);

            return conditionType.BusinessAreaId.HasValue;
        }

        /// <summary>
        /// Unlike the business-area check, this one is answered wholly by the repository.
        /// </summary>
        public async Task<bool> IsLinkedToConditionsAsync(int conditionTypeId) =>
            await _obligationConditionTypeRepository.IsLinkedToConditionsAsync(conditionTypeId)
                                                    .ConfigureAwait(false);

        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationConditionType conditionType) =>
            await _obligationConditionTypeRepository.AddAsync(conditionType, userPrincipalities)
                                                    .ConfigureAwait(false);

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationConditionType conditionType) =>
            await _obligationConditionTypeRepository.UpdateAsync(conditionType, userPrincipalities)
                                                    .ConfigureAwait(false);

        /// <summary>
        /// Deletion is not gated here on either link check; those are separate calls.
        /// </summary>
        public async Task DeleteAsync(UserPrincipalities userPrincipalities, int conditionTypeId) =>
            await _obligationConditionTypeRepository.DeleteAsync(conditionTypeId, userPrincipalities)
                                                    .ConfigureAwait(false);

        /// <summary>
        /// The repository's task is returned as it is rather than awaited, unlike DeleteAsync.
        /// </summary>
        public Task RestoreAsync(UserPrincipalities userPrincipalities, int conditionTypeId) =>
            _obligationConditionTypeRepository.RestoreAsync(conditionTypeId, userPrincipalities);

        public Task<ObligationConditionType> GetByNameAsync(string name) =>
            _obligationConditionTypeRepository.GetByNameAsync(name);
    }
}
