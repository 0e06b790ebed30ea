/*
 * Reads a threshold's audit history through the context and maps it to AuditHistory with the
 * mapper that the main ThresholdRepository part holds.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public partial class ThresholdRepository
    {
        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int thresholdId) =>
            AsyncHelper.Async(() =>
            {
                // ToList reads every row before AutoMapper sees the result.
                var result = Context.GetThresholdHistory(thresholdId).ToList();
                return _mapper.Map<IEnumerable<AuditHistory>>(result);
            });
    }
}
