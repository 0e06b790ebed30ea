/*
 * Passes reads and writes of a sample point's fill entries straight to the fill repository, with
 * no checks and no object log entries.
 */
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;

namespace RENBEBEX.BOL.Managers.SamplePoints
{
	public class SamplePointFillManager : ISamplePointFillManager
	{
		private readonly ISamplePointFillRepository _samplePointFillRepository;

		public SamplePointFillManager(ISamplePointFillRepository samplePointFillRepository)
		{
			_samplePointFillRepository = samplePointFillRepository;
		}

		public Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId)
		{
			return _samplePointFillRepository.GetForAsync(samplePointId);
		}

		public Task AddForAsync(int samplePointId, SamplePointLogItem fill)
		{
			return _samplePointFillRepository.AddForAsync(samplePointId, fill);
		}

		/// <summary>
		/// Clears every fill entry of the sample point, so the list can be rebuilt through
		/// AddForAsync.
		/// </summary>
		public Task RemoveAllForAsync(int samplePointId)
		{
			return _samplePointFillRepository.RemoveAllForAsync(samplePointId);
		}
	}
}
