using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
	/// <summary>
	/// Fill log entries for a sample point, handled with the same remove-all-then-add pattern as
	/// construction.
	/// </summary>
	public class SamplePointFillRepository : BaseRepository, ISamplePointFillRepository
	{
		private readonly IMapper _mapper;

		public SamplePointFillRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		/// <summary>
		/// Gets the specified fill for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The collection of fill entries.</returns>
		public Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId)
		{
			return AsyncHelper.Async(() =>
			{
				// Fill entries come back as log items shared with other sample point logs.
				var results = Context.GetSamplePointFill(samplePointId);
				return _mapper.Map<IEnumerable<SamplePointLogItem>>(results);
			});
		}

		/// <summary>
		/// Adds the fill for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <param name="fill">The details of the fill.</param>
		/// <returns>The synchronous task.</returns>
		public Task AddForAsync(int samplePointId, SamplePointLogItem fill)
		{
			// Five user-defined slots keyed 1 to 5; absent keys send null and any higher keys are
			// ignored.
			return AsyncHelper.Async(() => Context.AddSamplePointFill(samplePointId,
																	   fill.DepthFrom,
																	   fill.DepthTo,
																	   fill.Code,
																	   fill.Description,
																	   fill.SurveyDate,
																	   fill.Surveyor,
																	   fill.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
																	   fill.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
																	   fill.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
																	   fill.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
																	   fill.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value));
		}

		/// <summary>
		/// Removes the fill for the specified sample point.
		/// </summary>
		/// <param name="samplePointId">The unique identifier for the sample point.</param>
		/// <returns>The synchronous task.</returns>
		public Task RemoveAllForAsync(int samplePointId)
		{
			// Removes every fill entry for the point, so partial edits must resend the full list
			// afterwards.
			return AsyncHelper.Async(() => Context.RemoveAllSamplePointFill(samplePointId));
		}
	}
}
