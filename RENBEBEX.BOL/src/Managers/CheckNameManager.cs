/*
 * Forwards each name check straight to the injected check-name repository and returns the
 * repository's integer result unchanged. No logic, caching or validation is added here. Each call
 * awaits with ConfigureAwait(false), so the continuation does not resume on the caller's
 * synchronization context.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Managers
{
    public class CheckNameManager : ICheckNameManager
    {
        /// <summary>
        /// This is the only dependency, and every method delegates to it.
        /// </summary>
        private readonly ICheckNameRepository _checkNameRepository;

        public CheckNameManager(ICheckNameRepository checkNameRepository)
        {
            _checkNameRepository = checkNameRepository;
        }

        public async Task<int> CheckForObligationGroupNameAsync(string name)
        {
            return await _checkNameRepository.CheckForObligationGroupNameAsync(name).ConfigureAwait(false);
        }

        public async Task<int> CheckForObligationNameAsync(string name)
        {
            return await _checkNameRepository.CheckForObligationNameAsync(name).ConfigureAwait(false);
        }

        public async Task<int> CheckForObligationRestoreNameAsync(string name)
        {
            return await _checkNameRepository.CheckForObligationRestoreNameAsync(name).ConfigureAwait(false);
        }

        /// <summary>
        /// The object type is passed through with the name, and the repository decides what it
        /// restricts.
        /// </summary>
        public async Task<int> CheckForUDFNameAsync(ObjectType objectType, string name)
        {
            return await _checkNameRepository.CheckForUDFNameAsync(objectType, name).ConfigureAwait(false);
        }

        public async Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name)
        {
            return await _checkNameRepository.CheckForUDFGroupNameAsync(objectType, name).ConfigureAwait(false);
        }

        /// <summary>
        /// filterId is passed through untouched, including when it is null.
        /// </summary>
        public async Task<int> CheckForFilterNameAsync(string name, int? filterId)
        {
            return await _checkNameRepository.CheckForFilterNameAsync(name, filterId).ConfigureAwait(false);
        }
    }
}
