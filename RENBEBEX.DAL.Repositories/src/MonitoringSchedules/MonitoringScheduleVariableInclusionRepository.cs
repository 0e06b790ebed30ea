/*
 * Keeps the variable inclusions of a monitoring schedule in the same shape as the variable
 * exclusion repository. Each method wraps one data context call in AsyncHelper.Async, and writes
 * pass the id from userPrincipalities.GetUpdateDesktopUserId(). Reads map the context's rows to
 * IncludedObject through the injected AutoMapper mapper, either as a direct list or as a
 * hierarchical one. Inclusions are added singly and cleared per schedule in one call.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories;
using Ninject;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	public class MonitoringScheduleVariableInclusionRepository : BaseRepository, IMonitoringScheduleVariableInclusionRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableInclusionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		/// <summary>
		/// IncludedObjectId goes to the location slot when IncludedObjectType is Location and to
		/// the department slot when it is Department. For example, Location with id 7 sends (7,
		/// null), and any other type sends both as null. ObjectId and CopyFromSamplePoint pass
		/// through unchanged.
		/// </summary>
		public Task AddAsync(int monitoringScheduleId, IncludedObject inclusion, UserPrincipalities userPrincipalities)
		{
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariableInclusion(monitoringScheduleId, inclusion.IncludedObjectType == ObjectType.Location ? (int?)inclusion.IncludedObjectId : null, inclusion.IncludedObjectType == ObjectType.Department ? (int?)inclusion.IncludedObjectId : null, inclusion.ObjectId, inclusion.CopyFromSamplePoint, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableInclusions = this.Context.GetMonitoringScheduleVariableInclusions(monitoringScheduleId, true);
				return this._mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>>(monitoringScheduleVariableInclusions);
			});
		}

		public Task<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableInclusions = this.Context.GetHierarchicalVariableInclusionForMonitoringSchedule(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>>(monitoringScheduleVariableInclusions);
			});
		}

		/// <summary>
		/// Removes every inclusion for the schedule in one context call; there is no per-item
		/// removal in this repository.
		/// </summary>
		public async Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariableInclusions(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId()));
		}
	}
}
