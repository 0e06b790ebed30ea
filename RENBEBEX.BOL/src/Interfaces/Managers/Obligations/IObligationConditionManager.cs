/*
 * Declares operations on obligation conditions: listing by obligation, loading one, add, update,
 * archive, delete, reorder and compliance updates. Most of them take the caller's
 * UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationConditionManager
	{
		Task<IEnumerable<ObligationCondition>> GetByObligationIdAsync(int obligationId);

		Task UpdateAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities);

		Task<int> AddAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities);

		Task<bool> ArchiveAsync(UserPrincipalities userPrincipalities, int obligationConditionId);

		Task DeleteAsync(UserPrincipalities userPrincipalities, int obligationConditionId);

		Task<ObligationCondition> GetAsync(int obligationConditionId);

		/// <summary>
		/// The only synchronous member here; it returns a bool for the caller and a dashboard id.
		/// </summary>
		bool GetDashboardAccess(UserPrincipalities userPrincipalities, int dashboardId);

		/// <summary>
		/// Reordering takes integer pairs for the conditions in a single call.
		/// </summary>
		Task ReorderAsync(UserPrincipalities userPrincipalities, IEnumerable<KeyValuePair<int, int>> conditions);

		/// <summary>
		/// The nullable bool lets a caller pass true, false or null for the compliance state.
		/// </summary>
		Task UpdateCompliantAsync(UserPrincipalities userPrincipalities, int obligationConditionId, bool? compliant);
	}
}
