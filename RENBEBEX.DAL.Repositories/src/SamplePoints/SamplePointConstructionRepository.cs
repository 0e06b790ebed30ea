using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
	/// <summary>
	/// Construction records for a sample point, replaced as a whole by removing all and then adding
	/// each entry.
	/// </summary>
	public class SamplePointConstructionRepository : BaseRepository, ISamplePointConstructionRepository
	{
		private readonly IMapper _mapper;

		public SamplePointConstructionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		/// <summary>
		/// Gets the specified construction for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The collection of construction fields.</returns>
		public Task<IEnumerable<Construction>> GetAsync(int samplePointId)
		{
			return AsyncHelper.Async(() =>
			{
				// A point may hold several construction entries, so a collection is returned.
				var results = Context.GetSamplePointConstruction(samplePointId);
				return _mapper.Map<IEnumerable<Construction>>(results);
			});
		}

		/// <summary>
		/// Adds the construction for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <param name="construction">The details for the construction.</param>
		/// <returns>The synchronous task.</returns>
		public Task AddForAsync(int samplePointId, Construction construction)
		{
			// Ten user-defined slots keyed 1 to 10 go as separate arguments. A missing key sends
			// null for that slot, and keys outside 1 to 10 are dropped.
			return AsyncHelper.Async(() => Context.AddSamplePointConstruction(samplePointId,
																			   construction.DepthFrom,
																			   construction.DepthTo,
																			   construction.Thickness,
																			   construction.Diameter,
																			   construction.DrillingMethod,
																			   construction.Material,
																			   construction.Opening,
																			   construction.ConstructionDate,
																			   construction.ConstructedBy,
																			   construction.Comment,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 6).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 7).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 8).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 9).Value,
																			   construction.UserDefinedValues.FirstOrDefault(x => x.Key == 10).Value));
		}

		/// <summary>
		/// Removes the construction for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The synchronous task.</returns>
		public Task RemoveAllForAsync(int samplePointId)
		{
			// Deletes every construction entry for the point; run it before re-adding so entries
			// are not doubled.
			return AsyncHelper.Async(() => Context.RemoveAllSamplePointConstruction(samplePointId));
		}
	}
}
