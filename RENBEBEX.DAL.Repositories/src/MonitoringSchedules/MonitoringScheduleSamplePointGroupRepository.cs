/*
 * Reads and changes the links between one monitoring schedule and its sample point groups. Each
 * public method puts a single call on the base class's Context inside a lambda and returns the
 * Task that AsyncHelper.Async builds from it. Reads pass the query rows through the shared
 * AutoMapper instance to get domain items. Writes send the id from
 * userPrincipalities.GetUpdateDesktopUserId() along with the schedule and group ids.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSamplePointGroupRepository : BaseRepository,
        IMonitoringScheduleSamplePointGroupRepository
    {
        /// <summary>
        /// Set once by the constructor and only used to map result rows to domain items. The
        /// mapping rules come from the mapper's configuration, not from this class.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSamplePointGroupRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(
            lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, int samplePointGroupId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The user id is read inside the lambda, so it is taken when AsyncHelper runs the
                // delegate, not when AddAsync is entered.
                Context.AddMonitoringScheduleSamplePointGroup(monitoringScheduleId, samplePointGroupId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSamplePointGroupResult> results = Context
                    .GetMonitoringScheduleSamplePointGroups(monitoringScheduleId);
                return _mapper.Map<IEnumerable<InheritedItem>>(results);
            });
        }

        public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Unlike GetForAsync, this query also gets CurrentCultureName from the base class,
                // so the culture name is part of its input.
                IEnumerable<HierarchicalItemResult> results =
                    Context.GetHierarchicalSamplePointGroupsForMonitoringSchedule(monitoringScheduleId,
                        CurrentCultureName);
                return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
            });
        }

        public Task RemoveAsync(int monitoringScheduleId, int samplePointGroupId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Mirrors AddAsync: the same two ids and the same source for the user id, sent to
                // the remove call.
                Context.RemoveMonitoringScheduleSamplePointGroup(monitoringScheduleId, samplePointGroupId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
