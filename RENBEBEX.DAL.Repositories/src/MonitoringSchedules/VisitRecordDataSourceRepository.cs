using AutoMapper;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	/// <summary>
	/// Links data sources to a visit record and lists them; every call goes through stored routines
	/// on the shared context.
	/// </summary>
	public class VisitRecordDataSourceRepository : BaseRepository, IVisitRecordDataSourceRepository
	{
		#region Properties

		private readonly IMapper _mapper;

		#endregion

		#region Contructor

		public VisitRecordDataSourceRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <param name="dataSourceId">The data source identifier.</param>
		/// <returns></returns>
		public Task AddAsync(int visitRecordId, int dataSourceId)
		{
			// The call runs inside AsyncHelper.Async, so it does not touch the context on the
			// caller's thread.
			return AsyncHelper.Async(() =>
			{
				Context.AddVisitRecordDataSource(visitRecordId, dataSourceId);
			});
		}

		/// <summary>
		/// Gets for asynchronous.
		/// </summary>
		/// <param name="visitId">The visit identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<int>> GetForAsync(int visitId)
		{
			return AsyncHelper.Async(() =>
			{
				// Passing false gives the full source list; ToList runs the routine once before
				// only the source ids are projected out.
				return Context.VisitRecordListDataSource(visitId, false, CurrentCultureName).ToList().Select(x => x.lSourceID).AsEnumerable();
			});
		}

		/// <summary>
		/// Gets the sources asynchronous.
		/// </summary>
		/// <param name="visitId">The visit identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesAsync(int visitId)
		{
			return AsyncHelper.Async(() =>
			{
				// The list is materialised before mapping, so AutoMapper works on loaded rows and
				// not on a live query.
				List<VisitRecordListDataSourceResult> source = Context.VisitRecordListDataSource(visitId, false, CurrentCultureName).ToList();
				return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(source);
			});
		}

		/// <summary>
		/// Gets the sources for field asynchronous.
		/// </summary>
		/// <param name="visitId">The visit identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesForFieldAsync(int visitId)
		{
			return AsyncHelper.Async(() =>
			{
				// Passing true returns the sources for field use; otherwise this method matches
				// GetSourcesAsync.
				List<VisitRecordListDataSourceResult> source = Context.VisitRecordListDataSource(visitId, true, CurrentCultureName).ToList();
				return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(source);
			});
		}

		/// <summary>
		/// Removes the asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <param name="dataSourceId">The data source identifier.</param>
		/// <returns></returns>
		public Task RemoveAsync(int visitRecordId, int dataSourceId)
		{
			return AsyncHelper.Async(() =>
			{
				Context.RemoveVisitRecordDataSource(visitRecordId, dataSourceId);
			});
		}

		#endregion
	}
}
