/*
 * Contract for reading threshold limit points for one sample point and variable, within a
 * selection and a date range.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

public interface IThresholdLimitRepository
{
	Task<IEnumerable<ThresholdLimitPoint>> GetAssociatedLimitsAsync(int selectionId, DateTime startDate, DateTime endDate, int samplePointId, int variableId);
}
