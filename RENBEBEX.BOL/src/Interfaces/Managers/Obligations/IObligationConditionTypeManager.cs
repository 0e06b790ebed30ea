/*
 * Declares asynchronous operations on obligation condition types. Add, update, delete and restore
 * all take the caller's UserPrincipalities, and add and update return an int. Listings return live
 * or deleted types, and GetByNameAsync loads one type by name.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationConditionTypeManager
	{
		Task<int> AddAsync(UserPrincipalities userPrincipalities, ObligationConditionType conditionType);

		Task DeleteAsync(UserPrincipalities userPrincipalities, int conditionTypeId);
		
		Task<IEnumerable<ObligationConditionType>> GetAsync();

		Task<ObligationConditionType> GetByNameAsync(string name);

		Task<IEnumerable<ObligationConditionType>> GetDeletedAsync();

		/// <summary>
		/// There are two separate link checks, one against business areas and one against
		/// conditions, each returning a bool.
		/// </summary>
		Task<bool> IsLinkedToABusinessAreaAsync(int conditionTypeId);

		Task<bool> IsLinkedToConditionsAsync(int conditionTypeId);

		Task RestoreAsync(UserPrincipalities userPrincipalities, int conditionTypeId);

		Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObligationConditionType conditionType);
	}
}
