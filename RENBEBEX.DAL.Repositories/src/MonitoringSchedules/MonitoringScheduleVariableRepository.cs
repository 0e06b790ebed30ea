/*
 * Links individual variables to a monitoring schedule and reads those links back. Each operation
 * is one data context call run through AsyncHelper.Async. Adds and removes address a single
 * variable id and pass the id from userPrincipalities.GetUpdateDesktopUserId(). Reads map the
 * context's rows to InheritedItem for the direct list and to HierarchicalItem for the hierarchical
 * list.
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
	public class MonitoringScheduleVariableRepository : BaseRepository, IMonitoringScheduleVariableRepository
	{
		private readonly IMapper _mapper;

		public MonitoringScheduleVariableRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
		{
			this._mapper = mapper;
		}

		public Task AddAsync(int monitoringScheduleId, int variableId, UserPrincipalities userPrincipalities)
		{
			return AsyncHelper.Async(() => this.Context.AddMonitoringScheduleVariable(monitoringScheduleId, variableId, userPrincipalities.GetUpdateDesktopUserId()));
		}

		public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariables = this.Context.GetMonitoringScheduleVariables(monitoringScheduleId);
				return this._mapper.Map<IEnumerable<InheritedItem>>(monitoringScheduleVariables);
			});
		}

		/// <summary>
		/// Passes CurrentCultureName from the base repository into the hierarchical query, which
		/// the plain GetForAsync does not do.
		/// </summary>
		public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
		{
			return AsyncHelper.Async(() =>
			{
				var monitoringScheduleVariables = this.Context.GetHierarchicalVariablesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
				return this._mapper.Map<IEnumerable<HierarchicalItem>>(monitoringScheduleVariables);
			});
		}

		/// <summary>
		/// Removes only the one schedule-and-variable pairing named by the arguments, unlike the
		/// inclusion and exclusion repositories, which clear a schedule's whole set.
		/// </summary>
		public async Task RemoveAsync(int monitoringScheduleId, int variableId, UserPrincipalities userPrincipalities)
		{
			await AsyncHelper.Async(() => this.Context.RemoveMonitoringScheduleVariable(monitoringScheduleId, variableId, userPrincipalities.GetUpdateDesktopUserId()));
		}
	}
}
