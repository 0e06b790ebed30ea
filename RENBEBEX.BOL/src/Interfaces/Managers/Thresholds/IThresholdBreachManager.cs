/*
 * Declares checking PendingData and returning any PendingDataBreach items found.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    public interface IThresholdBreachManager
    {
        Task<IEnumerable<PendingDataBreach>> CheckPendingDataAsync(PendingData pendingData);
    }
}
