/*
 * Contract for threshold rules: add, update, delete and restore with principalities, and lookups
 * by condition, selection, threshold or name.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdRuleRepository
{
	Task<int> AddAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule);
	Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdRuleId);
	Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdRuleId);
	Task<IEnumerable<ThresholdRule>> GetByConditionAsync(int obligationConditionId);
	Task<IEnumerable<KeyValuePair<int, string>>> GetBySelectionAsync(int selectionId);
	/// <summary>
	/// Returns list items, not full rules; use GetAsync for the full rule.
	/// </summary>
	Task<IEnumerable<ThresholdRuleListItem>> GetForAsync(int thresholdId);
	Task<ThresholdRule?> GetAsync(int thresholdRuleId);
	Task<ThresholdRule?> GetByNameAsync(string name);
	Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule);
	/// <summary>
	/// Sets one rule's order value and takes no principalities.
	/// </summary>
	Task UpdateOrderAsync(int thresholdRuleId, int order);
	Task<IEnumerable<AuditHistory>> GetHistoryAsync(int thresholdRuleId);
	/// <summary>
	/// The name may include the threshold name; the default is false.
	/// </summary>
	Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool includeThresholdName = false);
	Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities);
	/// <summary>
	/// thresholdRuleId is optional and defaults to null.
	/// </summary>
	Task SyncSamplePointsForListThresholdRuleAsync(IEnumerable<int> samplePointIds, int thresholdId, int? thresholdRuleId = null);
}
