using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
	/// <summary>
	/// Links calculation groups to sample points; groups come back as id and name pairs.
	/// </summary>
	public class SamplePointCalculationGroupRepository : BaseRepository, ISamplePointCalculationGroupRepository
	{
		private readonly IMapper _mapper;

		public SamplePointCalculationGroupRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		/// <summary>
		/// Gets the specified calculation groups for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The collection of calculation groups.</returns>
		public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int samplePointId)
		{
			return AsyncHelper.Async(() =>
			{
				// Only the routine's result is mapped; an empty set gives an empty collection.
				var results = Context.GetCalculationGroupsForSamplePoint(samplePointId);
				return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
			});
		}

		/// <summary>
		/// Adds the specified calculation group to the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <param name="calculationGroupId">The unique identifier for the calculation group.</param>
		/// <returns>The synchronous task.</returns>
		public Task AddAsync(int samplePointId, int calculationGroupId)
		{
			// The link is made purely by the two ids; whether a repeat add is rejected is up to
			// the database routine.
			return AsyncHelper.Async(() => Context.AddCalculationGroupToSamplePoint(samplePointId, calculationGroupId));
		}

		/// <summary>
		/// Removes the specified calculation group from the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <param name="calculationGroupId">The unique identifier for the calculation group.</param>
		/// <returns>The synchronous task.</returns>
		public Task RemoveAsync(int samplePointId, int calculationGroupId)
		{
			// Removes only the link between point and group, not the calculation group itself.
			return AsyncHelper.Async(() => Context.RemoveCalculationGroupFromSamplePoint(samplePointId, calculationGroupId));

		}
	}
}
