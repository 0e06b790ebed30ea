/*
 * Keeps the variable suite exclusions of a monitoring schedule, following the variable exclusion
 * repository's pattern. Each method makes one data context call inside AsyncHelper.Async, and
 * writes pass the id from userPrincipalities.GetUpdateDesktopUserId(). AutoMapper turns the rows
 * that are read into ExcludedObject values. Items are added one at a time and removed only as the
 * schedule's whole set.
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
	public class MonitoringScheduleVariableSuiteExclusionRepository : BaseRepository, IMonitoringScheduleVariableSuiteExclusionRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableSuiteExclusionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		public Task AddAsync(int monitoringScheduleId, ExcludedObject exclusion, UserPrincipalities userPrincipalities)
		{
			// Routes the id by type, as the variable exclusion AddAsync does. A Location exclusion
			// with id 5 sends (5, null), a Department one sends (null, 5), and any other type
			// sends both as null.
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariableSuiteExclusion(monitoringScheduleId, exclusion.ExcludedObjectType == ObjectType.Location ? (int?)exclusion.ExcludedObjectId : null, exclusion.ExcludedObjectType == ObjectType.Department ? (int?)exclusion.ExcludedObjectId : null, exclusion.ObjectId, exclusion.CopyFromSamplePoint, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<ExcludedObject>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				// Unlike the variable exclusion read, this context call takes only the schedule
				// id, with no extra flag.
				var monitoringScheduleVariableSuiteExclusions = this.Context.GetMonitoringScheduleVariableSuiteExclusions(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<ExcludedObject>>(monitoringScheduleVariableSuiteExclusions);
			});
		}

		public Task<IEnumerable<ExcludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableSuiteExclusions = this.Context.GetHierarchicalVariableSuiteExclusionForMonitoringSchedule(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<ExcludedObject>>(monitoringScheduleVariableSuiteExclusions);
			});
		}

		/// <summary>
		/// Clears all suite exclusions for the schedule in one call; no single exclusion can be
		/// removed here.
		/// </summary>
		public async Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariableSuiteExclusions(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId()));
		}
	}
}
