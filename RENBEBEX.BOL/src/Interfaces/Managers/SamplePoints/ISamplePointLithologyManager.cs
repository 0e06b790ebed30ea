/*
 * Async contract to add, list and clear lithology log items for one sample point; it shares
 * SamplePointLogItem with the fill contract.
 */
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointLithologyManager
{
    Task AddForAsync(int samplePointId, SamplePointLogItem lithology);

    Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId);

    Task RemoveAllForAsync(int samplePointId);
}
