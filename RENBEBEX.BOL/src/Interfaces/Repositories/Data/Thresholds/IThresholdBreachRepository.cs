/*
 * Contract for running breach checks per threshold rule or sample point, checking pending data,
 * and listing breaches for an action plan.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdBreachRepository
{
	Task CheckThresholdAsync(int thresholdId, int ruleId);
	Task CheckSamplePointAsync(int samplePointId);

	Task<IEnumerable<PendingDataBreach>> CheckPendingDataAsync(PendingData pendingData);

	Task<IEnumerable<Breach>> GetForAsync(int actionPlanId);
}
