/*
 * Contract for threshold actions and table values per rule, sample point and variable, including
 * copy, sync and cleanup operations.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdInstanceRepository
{
	/// <summary>
	/// The three-key overload returns a non-nullable action; the two-key overload below omits the
	/// sample point and may return null.
	/// </summary>
	Task<ThresholdAction> GetAsync(int thresholdRuleId, int samplePointId, int variableId);
	Task<ThresholdAction?> GetAsync(int thresholdRuleId, int variableId);
	Task UpdateAsync(UserPrincipalities userPrincipalities, int thresholdRuleId, ThresholdAction thresholdAction, bool applyToColumn);
	Task SaveAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue, UserPrincipalities userPrincipalities);
	Task DeleteAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue);
	Task DeleteUnassignedObjectsAsync(int thresholdId);
	Task CopyAsync(int fromThresholdRuleId, int toThresholdRuleId, UserPrincipalities userPrincipalities);
	Task SyncThresholdRuleAsync(int thresholdRuleId, UserPrincipalities userPrincipalities); 
	Task SyncAllAsync(UserPrincipalities userPrincipalities);
}
