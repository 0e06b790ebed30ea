/*
 * Storage contract behind the issuing authority manager: list all, name-existence check, save,
 * update, list linked obligations and delete.
 */
using RENBEBEX.BOL.Domain.Obligations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IIssuingAuthorityRepository
    {
        Task<List<ObligationIssuingAuthority>> GetObligationIssuingAuthoritiesAsync();

        Task<bool> IssuingAuthorityWithNameExistAsync(string name, int issuingId);

        Task<ObligationIssuingAuthority> UpdateIssuingAuthorityAsync(ObligationIssuingAuthority issuingAuthority);

        Task<ObligationIssuingAuthority> SaveIssuingAuthorityAsync(ObligationIssuingAuthority issuingAuthority);

        Task<IEnumerable<Obligation>> GetIssuingBodiesThatAreLinkedAsync(int issuingId);

        /// <summary>
        /// Takes a plain user id, where the manager's delete takes the caller's principalities.
        /// </summary>
        Task DeleteIssuingAuthorityAsync(int authorityId, int userId);

    }
}
