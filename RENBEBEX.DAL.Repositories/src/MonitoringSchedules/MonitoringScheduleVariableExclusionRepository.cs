/*
 * Reads and writes the variable exclusions of one monitoring schedule. Each method makes a single
 * data context call inside AsyncHelper.Async, so callers always receive a Task. Writes pass the id
 * from userPrincipalities.GetUpdateDesktopUserId(), and reads turn the context's rows into
 * ExcludedObject values through the injected AutoMapper mapper. Exclusions are added one at a time
 * but removed as a whole set per schedule. A separate call can derive exclusions from the
 * schedule's variable suites, depending on the grid mode.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Repositories;
using Ninject;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	public class MonitoringScheduleVariableExclusionRepository : BaseRepository, IMonitoringScheduleVariableExclusionRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableExclusionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		/// <summary>
		/// The single ExcludedObjectId is routed by ExcludedObjectType into either the location
		/// argument or the department argument, and the other is left null. For example, a
		/// Department exclusion with id 42 is sent as (null, 42), and a type that is neither
		/// Location nor Department sends both as null.
		/// </summary>
		public Task AddAsync(int monitoringScheduleId, ExcludedObject exclusion, UserPrincipalities userPrincipalities)
		{
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariableExclusion(monitoringScheduleId, exclusion.ExcludedObjectType == ObjectType.Location ? (int?)exclusion.ExcludedObjectId : null, exclusion.ExcludedObjectType == ObjectType.Department ? (int?)exclusion.ExcludedObjectId : null, exclusion.ObjectId, exclusion.CopyFromSamplePoint, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<ExcludedObject>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableExclusions = this.Context.GetMonitoringScheduleVariableExclusions(monitoringScheduleId, true);
				return this._mapper.Map<IEnumerable<ExcludedObject>>(monitoringScheduleVariableExclusions);
			});
		}

		/// <summary>
		/// Unlike GetForAsync, this reads through the context's hierarchical exclusion query, which
		/// takes only the schedule id, yet maps to the same ExcludedObject type.
		/// </summary>
		public Task<IEnumerable<ExcludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableExclusions = this.Context.GetHierarchicalVariableExclusionForMonitoringSchedule(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<ExcludedObject>>(monitoringScheduleVariableExclusions);
			});
		}

		public async Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariableExclusions(monitoringScheduleId, userPrincipalities.GetUpdateDesktopUserId()));
		}

		/// <summary>
		/// Adds implied variable exclusions from the variable suites in the grid.
		/// </summary>
		public async Task AddImpliedFromVariableSuitesAsync(int monitoringScheduleId, GridMode gridMode, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() =>
			{
				// Any other grid mode skips the context call, though a completed Task is still
				// returned. The flag passed below is true only for ExcludeFromSuites, so
				// IncludeFromSuites sends false.
				if (gridMode == GridMode.IncludeFromSuites || gridMode == GridMode.ExcludeFromSuites)
				{
					Context.AddMonitoringScheduleVariableExclusionsFromVariableSuites(monitoringScheduleId, gridMode == GridMode.ExcludeFromSuites, userPrincipalities.GetUpdateDesktopUserId());
				}
			});
		}
	}
}
