/*
 * Passes issuing-authority requests straight to the repository and adds no logic of its own. Write
 * calls take the acting user's principalities first and hand them to the repository after the
 * entity or id. Read and link-check calls take only an id or a name.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.BOL.Managers.Obligations
{
    public class IssuingAuthorityManager : IIssuingAuthorityManager
    {
        private readonly IIssuingAuthorityRepository _issuingAuthorityRepository;

        public IssuingAuthorityManager(IIssuingAuthorityRepository issuingAuthorityRepository)
        {
            _issuingAuthorityRepository = issuingAuthorityRepository;
        }

        /// <summary>
        /// The repository alone decides whether the authority is linked.
        /// </summary>
        public Task<bool> IsLinkedAsync(int authorityId) => _issuingAuthorityRepository.IsLinkedAsync(authorityId);

        /// <summary>
        /// The int that comes back is whatever the repository's AddAsync yields; nothing here
        /// checks or changes it.
        /// </summary>
        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingAuthority) =>
            await _issuingAuthorityRepository.AddAsync(issuingAuthority, userPrincipalities).ConfigureAwait(false);

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingAuthority) =>
            await _issuingAuthorityRepository.UpdateAsync(issuingAuthority, userPrincipalities).ConfigureAwait(false);

        public async Task DeleteAsync(UserPrincipalities userPrincipalities, int authorityId) =>
            await _issuingAuthorityRepository.DeleteAsync(authorityId, userPrincipalities).ConfigureAwait(false);

        /// <summary>
        /// The repository's task is returned as it is rather than awaited, unlike DeleteAsync; the
        /// caller awaits the same work either way.
        /// </summary>
        public Task RestoreAsync(UserPrincipalities userPrincipalities, int authorityId) =>
            _issuingAuthorityRepository.RestoreAsync(authorityId, userPrincipalities);

        public Task<ObligationIssuingAuthority> GetByNameAsync(string name) =>
            _issuingAuthorityRepository.GetByNameAsync(name);
    }
}
