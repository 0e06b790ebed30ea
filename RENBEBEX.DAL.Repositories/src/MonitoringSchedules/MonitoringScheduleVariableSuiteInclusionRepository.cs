/*
 * Keeps the variable suite inclusions of a monitoring schedule. Each method wraps one data context
 * call in AsyncHelper.Async, and writes pass the id from
 * userPrincipalities.GetUpdateDesktopUserId(). Reads map the context's rows to IncludedObject
 * through the injected AutoMapper mapper, either as the schedule's own list or as a hierarchical
 * list. Inclusions are added singly and cleared as a whole set per schedule.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using Ninject;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	public class MonitoringScheduleVariableSuiteInclusionRepository : BaseRepository, IMonitoringScheduleVariableSuiteInclusionRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableSuiteInclusionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		public Task AddAsync(int monitoringScheduleId, IncludedObject inclusion, UserPrincipalities userPrincipalities)
		{
			// IncludedObjectType picks the slot for IncludedObjectId: a Department inclusion with
			// id 9 sends (null, 9), a Location one sends (9, null), and any other type sends both
			// as null.
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariableSuiteInclusion(monitoringScheduleId, inclusion.IncludedObjectType == ObjectType.Location ? (int?)inclusion.IncludedObjectId : null, inclusion.IncludedObjectType == ObjectType.Department ? (int?)inclusion.IncludedObjectId : null, inclusion.ObjectId, inclusion.CopyFromSamplePoint, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				// This read passes only the schedule id, unlike the variable inclusion read, which
				// also passes true.
				var monitoringScheduleVariableSuiteInclusions = this.Context.GetMonitoringScheduleVariableSuiteInclusions(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>>(monitoringScheduleVariableSuiteInclusions);
			});
		}

		public Task<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableSuiteInclusions = this.Context.GetHierarchicalVariableSuiteInclusionForMonitoringSchedule(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<BOL.Domain.MonitoringSchedules.IncludedObject>>(monitoringScheduleVariableSuiteInclusions);
			});
		}

		/// <summary>
		/// Removes every suite inclusion of the schedule at once, passing the id from
		/// GetUpdateDesktopUserId() along with the schedule id.
		/// </summary>
		public async Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariableSuiteInclusions(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId()));
		}
	}
}
