/*
 * Links whole variable suites to a monitoring schedule and reads those links back. Each operation
 * is a single data context call inside AsyncHelper.Async. Adds and removes work on one suite id at
 * a time and pass the id from userPrincipalities.GetUpdateDesktopUserId(). Reads map the context's
 * rows to InheritedItem for the direct list and to HierarchicalItem for the hierarchical list.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
	public class MonitoringScheduleVariableSuiteRepository : BaseRepository, IMonitoringScheduleVariableSuiteRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableSuiteRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		public Task AddAsync(int monitoringScheduleId, int variableSuiteId, UserPrincipalities userPrincipalities)
		{
			// Adds one schedule-and-suite link per call, so adding several suites takes several
			// calls.
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariableSuite(monitoringScheduleId, variableSuiteId, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariableSuites = this.Context.GetMonitoringScheduleVariableSuites(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<InheritedItem>>(monitoringScheduleVariableSuites);
			});
		}

		public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				// The hierarchical query also receives CurrentCultureName from the base
				// repository, which the direct GetForAsync read does not pass.
				var monitoringScheduleVariableSuites = this.Context.GetHierarchicalVariableSuitesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
				return this._mapper.Map<IEnumerable<HierarchicalItem>>(monitoringScheduleVariableSuites);
			});
		}

		/// <summary>
		/// Removes only the link for this one suite id, leaving the schedule's other suite links in
		/// place.
		/// </summary>
		public async Task RemoveAsync(int monitoringScheduleId, int variableSuiteId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariableSuite(monitoringScheduleId, variableSuiteId, userPrincipalities.GetUpdateDesktopUserId()));
		}
	}
}
