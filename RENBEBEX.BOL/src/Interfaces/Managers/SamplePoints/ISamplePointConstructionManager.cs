/*
 * Async contract to add, list and clear the construction entries of one sample point, with every
 * call keyed by the sample point id.
 */
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointConstructionManager
{
    Task AddForAsync(int samplePointId, Construction construction);

    Task<IEnumerable<Construction>> GetAsync(int samplePointId);

    Task RemoveAllForAsync(int samplePointId);
}
