/*
 * Reads the threshold limit points for one sample point and variable over a date range, in the
 * current culture, and copies each row into a ThresholdLimitPoint for graphing. The rows are
 * materialised with ToList inside the AsyncHelper.Async delegate.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public class ThresholdLimitRepository : BaseRepository, IThresholdLimitRepository
    {
        public ThresholdLimitRepository(Lazy<DataDBContext> lazyContext)
            : base(lazyContext) { }

        /// <summary>
        /// The context takes its arguments in a different order from this method: samplePointId,
        /// variableId, startDate, endDate, selectionId, then the culture name. Check that order
        /// when changing either signature.
        /// </summary>
        public Task<IEnumerable<ThresholdLimitPoint>> GetAssociatedLimitsAsync(int selectionId, DateTime startDate, DateTime endDate, int samplePointId, int variableId)
            => AsyncHelper.Async<IEnumerable<ThresholdLimitPoint>>(() => Context.GetThresholdLimitsForGraphing(samplePointId, variableId, startDate, endDate, selectionId, BaseRepository.CurrentCultureName)
                .Select(x => new ThresholdLimitPoint()
                {
                    ThresholdRuleId = x.lThresholdRuleID,
                    ThresholdId = x.lThresholdID,
                    ThresholdGridName = x.sComplianceGridName,
                    LimitType = x.yType,
                    LimitDate = x.dtDate,
                    Limit = x.dLimit,
                    CulturedLimit = x.sCulturedLimit,
                    LevelTypeName = x.sThresholdLevelType,
                    DrawLineAfter = x.bDrawLineAfter
                })
                .ToList());
    }
}
