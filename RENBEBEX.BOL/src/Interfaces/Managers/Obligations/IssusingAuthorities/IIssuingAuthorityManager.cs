/*
 * Contract for managing obligation issuing authorities: a name-existence check, save, update, a
 * link check and delete, where the writing calls carry the caller's principalities.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations.IssusingAuthorities
{
    public interface IIssuingAuthorityManager
    {
        Task<bool> DoesIssuingAuthorityWithNameExistAsync(string name, int issuingId);

        Task<ObligationIssuingAuthority> UpdateIssuingAuthorityAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingObligationItem);

        Task<ObligationIssuingAuthority> SaveIssuingAuthorityAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingAuthority);

        /// <summary>
        /// Answers only yes or no, whereas the repository's linked-bodies query returns the linked
        /// obligations themselves.
        /// </summary>
        Task<bool> AreIssuingBodiesLinkedAsync(int authorityId);

        Task DeleteIssuingAuthorityAsync(UserPrincipalities userPrincipalities, int authorityId);

    }
}
