/*
 * Passes pending data to the breach repository and returns the pending breaches it reports, with
 * no filtering, translation or logging of its own.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Thresholds;

public class ThresholdBreachManager : IThresholdBreachManager
{
    private readonly IThresholdBreachRepository _thresholdBreachRepository;

    public ThresholdBreachManager(IThresholdBreachRepository thresholdBreachRepository)
    {
        _thresholdBreachRepository = thresholdBreachRepository;
    }

    public Task<IEnumerable<PendingDataBreach>> CheckPendingDataAsync(PendingData pendingData)
    {
        // The repository task is handed back without awaiting, so results and errors come straight
        // from the repository call.
        return _thresholdBreachRepository.CheckPendingDataAsync(pendingData);
    }
}
