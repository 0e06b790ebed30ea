/*
 * Async contract to add, list and clear fill log items for one sample point; it uses the same
 * SamplePointLogItem type as the lithology contract.
 */
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointFillManager
{
    Task AddForAsync(int samplePointId, SamplePointLogItem fill);

    Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId);

    Task RemoveAllForAsync(int samplePointId);
}
