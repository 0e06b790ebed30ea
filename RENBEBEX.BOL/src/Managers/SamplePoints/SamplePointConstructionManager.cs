/*
 * Passes reads and writes of a sample point's constructions straight to the construction
 * repository, with no checks and no object log entries.
 */
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;

namespace RENBEBEX.BOL.Managers.SamplePoints
{
	public class SamplePointConstructionManager : ISamplePointConstructionManager
	{
		private readonly ISamplePointConstructionRepository _samplePointConstructionRepository;

		public SamplePointConstructionManager(ISamplePointConstructionRepository samplePointConstructionRepository)
		{
			_samplePointConstructionRepository = samplePointConstructionRepository;
		}

		public Task<IEnumerable<Construction>> GetAsync(int samplePointId)
		{
			return _samplePointConstructionRepository.GetAsync(samplePointId);
		}

		public Task AddForAsync(int samplePointId, Construction construction)
		{
			return _samplePointConstructionRepository.AddForAsync(samplePointId, construction);
		}

		/// <summary>
		/// Clears every construction of the sample point. Calling it before AddForAsync for each
		/// item lets a caller swap the whole set.
		/// </summary>
		public Task RemoveAllForAsync(int samplePointId)
		{
			return _samplePointConstructionRepository.RemoveAllForAsync(samplePointId);
		}
	}
}
