/*
 * Passes lithology log items for one sample point straight to the lithology repository. Each
 * method returns the repository's task without awaiting it, so results and exceptions come
 * directly from the repository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;

namespace RENBEBEX.BOL.Managers.SamplePoints;

public class SamplePointLithologyManager : ISamplePointLithologyManager
{
    private readonly ISamplePointLithologyRepository _samplePointLithologyRepository;

    public SamplePointLithologyManager(ISamplePointLithologyRepository samplePointLithologyRepository)
    {
        _samplePointLithologyRepository = samplePointLithologyRepository;
    }

    public Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId)
    {
        return _samplePointLithologyRepository.GetForAsync(samplePointId);
    }

    /// <summary>
    /// Adds one item for the sample point. Removal, by contrast, works only on the whole set
    /// through RemoveAllForAsync.
    /// </summary>
    public Task AddForAsync(int samplePointId, SamplePointLogItem lithology)
    {
        return _samplePointLithologyRepository.AddForAsync(samplePointId, lithology);
    }

    public Task RemoveAllForAsync(int samplePointId)
    {
        return _samplePointLithologyRepository.RemoveAllForAsync(samplePointId);
    }
}
