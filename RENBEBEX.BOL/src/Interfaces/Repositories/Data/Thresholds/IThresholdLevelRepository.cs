/*
 * Contract for maintaining threshold levels by threshold or rule.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdLevelRepository
{
	Task UpdateSourceAndLevelsAsync(int thresholdId);
	Task SyncThresholdRuleAsync(int thresholdRuleId, UserPrincipalities userPrincipalities);
	Task DeleteUnassignedObjectsAsync(int thresholdId);
}
