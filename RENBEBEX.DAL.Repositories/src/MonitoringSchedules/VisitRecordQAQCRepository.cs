using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	/// <summary>
	/// Records blank and replicate quality-control sample types for each visit record, together
	/// with a quantity for each.
	/// </summary>
	public class VisitRecordQAQCRepository : BaseRepository, IVisitRecordQAQCRepository
	{
		#region Properties

		private readonly IMapper _mapper;

		#endregion

		#region Contructor

		public VisitRecordQAQCRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <param name="sampleTypeId">The sample type identifier.</param>
		/// <param name="quantity">The quantity.</param>
		/// <returns></returns>
		public Task AddAsync(int visitRecordId, int sampleTypeId, double quantity)
		{
			// The quantity is passed on unchanged; this method does not check its range.
			return AsyncHelper.Async(() =>
			{
				Context.AddVisitRecordQAQC(visitRecordId, sampleTypeId, quantity);
			});
		}

		/// <summary>
		/// Gets the blanks asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<SampleTypeInheritedItem>> GetBlanksAsync(int visitRecordId)
		{
			return AsyncHelper.Async(() =>
			{
				// Blank and replicate types come from separate routines but map to the same item
				// type.
				var result = Context.GetVisitRecordQAQCBlankSampleTypes(visitRecordId);
				return _mapper.Map<IEnumerable<SampleTypeInheritedItem>>(result);
			});
		}

		/// <summary>
		/// Gets the replicates asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<SampleTypeInheritedItem>> GetReplicatesAsync(int visitRecordId)
		{
			return AsyncHelper.Async(() =>
			{
				var result = Context.GetVisitRecordQAQCReplicateSampleTypes(visitRecordId);
				return _mapper.Map<IEnumerable<SampleTypeInheritedItem>>(result);
			});
		}

		/// <summary>
		/// Updates the visit qaqc asynchronous.
		/// </summary>
		/// <param name="visitId">The visit identifier.</param>
		/// <param name="sampleTypeId">The sample type identifier.</param>
		/// <returns></returns>
		public async Task UpdateVisitQAQCAsync(int visitId, int sampleTypeId)
		{
			// One row is expected for each visit and sample type pair. The first match is used, so
			// any duplicate rows stay unchanged.
			var repoEntity = await Context.tblVisitRecord_QAQC.FirstOrDefaultAsync(x => x.lVisitRecordID == visitId && x.lSampleTypeID == sampleTypeId).ConfigureAwait(false);
			if (repoEntity != null)
			{
				// A repeat call adds one to the existing quantity rather than setting it, so
				// calling twice gives 2.
				repoEntity.dQuantity += 1;
			}
			else
			{
				// When no row exists yet, a new one starts at 1 so that the first call counts
				// once.
				tblVisitRecord_QAQC qaqc = new tblVisitRecord_QAQC()
				{
					dQuantity = 1.0,
					lSampleTypeID = sampleTypeId,
					lVisitRecordID = visitId
				};
				Context.tblVisitRecord_QAQC.Add(qaqc);
			}

			// The increment and the insert are both saved here. Two calls at the same time can
			// both read no row and both insert.
			await Context.SaveChangesAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Removes the asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <param name="sampleTypeId">The sample type identifier.</param>
		/// <returns></returns>
		public Task RemoveAsync(int visitRecordId, int sampleTypeId)
		{
			// Removes the row for the pair through a stored routine, not through the tracked
			// entity set.
			return AsyncHelper.Async(() =>
			{
				Context.RemoveVisitRecordQAQC(visitRecordId, sampleTypeId);
			});
		}

		#endregion
	}
}
