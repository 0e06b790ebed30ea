using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
	/// <summary>
	/// Keeps the set of calculations attached to a sample point.
	/// </summary>
	public class SamplePointCalculationRepository : BaseRepository, ISamplePointCalculationRepository
	{
		private readonly IMapper _mapper;

		public SamplePointCalculationRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		/// <summary>
		/// Gets the specified calculations for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The collection of calculation list items.</returns>
		public Task<IEnumerable<CalculationListItem>> GetForAsync(int samplePointId)
		{
			return AsyncHelper.Async(() =>
			{
				// The results are mapped to list items, the shape used for listing calculations.
				var results = Context.GetCalculationsForSamplePoint(samplePointId);
				return _mapper.Map<IEnumerable<CalculationListItem>>(results);
			});
		}

		/// <summary>
		/// Removes the calculations for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The synchronous task.</returns>
		public Task RemoveForAsync(int samplePointId)
		{
			// Clears every calculation on the point; pairing this with AddForAsync calls lets the
			// caller rewrite the whole set.
			return AsyncHelper.Async(() => Context.RemoveAllCalculationsForSamplePoint(samplePointId));
		}

		/// <summary>
		/// Adds the calculation for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <param name="calculationId">The unique identifier for the calculation.</param>
		/// <param name="calculationTypeId">The unique identifier for the calculation type.</param>
		/// <returns>The synchronous task.</returns>
		public Task AddForAsync(int samplePointId, int calculationId, int calculationTypeId)
		{
			// The calculation type id is stored with the link, so one calculation can be attached
			// under a given type.
			return AsyncHelper.Async(() => Context.AddCalculationToSamplePoint(samplePointId, calculationId, calculationTypeId));
		}
	}
}
