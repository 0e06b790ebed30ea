/*
 * Declares obligation group operations. Add and update take the group together with condition ids
 * and return an int, delete takes only an id, and the detailed listing takes the caller.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationGroupManager
	{
		Task<int> AddAsync(ObligationGroup obligationGroup, IEnumerable<int> conditionIds);

		Task DeleteAsync(int id);

		Task<IEnumerable<ObligationGroup>> GetDetailedAsync(UserPrincipalities userPrincipalities);

		Task<int> UpdateAsync(ObligationGroup obligationGroup, IEnumerable<int> conditionIds);
	}
}
