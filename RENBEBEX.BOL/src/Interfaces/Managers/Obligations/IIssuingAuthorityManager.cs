/*
 * Declares asynchronous operations on obligation issuing authorities. Add, update, delete and
 * restore all take the caller's UserPrincipalities, and add and update return an int.
 * IsLinkedAsync returns a bool for an authority id.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IIssuingAuthorityManager
	{
		Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingObligationItem);

		Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationIssuingAuthority issuingAuthority);

		Task<bool> IsLinkedAsync(int authorityId);

		Task DeleteAsync(UserPrincipalities userPrincipalities, int authorityId);

		Task<ObligationIssuingAuthority> GetByNameAsync(string name);

		Task RestoreAsync(UserPrincipalities userPrincipalities, int authorityId);
	}
}
