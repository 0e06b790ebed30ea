/*
 * Contract for adding, listing and removing sample points on a threshold rule.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdRuleSamplePointRepository
{
	Task AddAsync(int thresholdRuleId, ThresholdRuleSamplePoint samplePoint);
	Task<IEnumerable<ThresholdRuleSamplePoint>> GetForAsync(int thresholdRuleId);
	Task RemoveAsync(int thresholdRuleId, int samplePointId);
}
