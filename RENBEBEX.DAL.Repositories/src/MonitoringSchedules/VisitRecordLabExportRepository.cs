/*
 * Fetches the laboratory export measures for one visit record at one sample point and converts
 * them to LaboratoryMeasure domain objects. The query runs inside AsyncHelper.Async against the
 * context the base class supplies, and the injected AutoMapper instance does the conversion.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	public class VisitRecordLabExportRepository : BaseRepository, IVisitRecordLabExportRepository
	{
		#region Properties

		private readonly IMapper _mapper;

		#endregion

		#region Contructor

		public VisitRecordLabExportRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			_mapper = mapper;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets the measures asynchronous.
		/// </summary>
		/// <param name="visitRecordId">The visit record identifier.</param>
		/// <param name="samplePointId">The sample point identifier.</param>
		/// <returns></returns>
		public Task<IEnumerable<LaboratoryMeasure>> GetLaboratoryMeasuresAsync(int visitRecordId, int samplePointId)
		{
			return AsyncHelper.Async(() =>
			{
				var result = Context.GetVisitRecordMeasureLabExport(visitRecordId, samplePointId);
				// Both identifiers reach the query unchanged, and this call needs a configured map
				// from the query's row type to LaboratoryMeasure.
				return _mapper.Map<IEnumerable<LaboratoryMeasure>>(result);
			});
		}

		#endregion
	}
}
