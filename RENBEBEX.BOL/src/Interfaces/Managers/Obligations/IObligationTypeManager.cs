/*
 * Declares asynchronous operations on obligation types. Add, update, delete and restore take the
 * caller's UserPrincipalities, and add and update return an int. The rest list live or deleted
 * types, load one by name, or return a bool for whether a type is linked.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
    public interface IObligationTypeManager
    {
        Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationType obligationType);

        Task DeleteAsync(UserPrincipalities userPrincipalities, int obligationTypeId);

        Task<IEnumerable<ObligationType>> GetAsync();

        Task<ObligationType> GetByNameAsync(string name);

        Task<IEnumerable<ObligationType>> GetDeletedAsync();

        Task<bool> IsLinkedAsync(int obligationTypeId);

        Task RestoreAsync(UserPrincipalities userPrincipalities, int obligationTypeId);

		Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationType obligationType);
	}
}
