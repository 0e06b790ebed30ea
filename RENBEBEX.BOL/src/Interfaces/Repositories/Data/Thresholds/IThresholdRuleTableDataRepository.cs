/*
 * Contract for reading table values by threshold and rule.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdRuleTableDataRepository
{
	Task<IEnumerable<ThresholdTableValue>> GetForAsync(int thresholdId, int thresholdRuleId);
}
