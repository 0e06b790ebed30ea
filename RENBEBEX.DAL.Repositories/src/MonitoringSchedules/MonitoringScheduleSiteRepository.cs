/*
 * Reads and changes the sites linked to a monitoring schedule. Add and remove work on a single
 * site and send the user id from userPrincipalities. The two reads give inherited items, or a
 * hierarchy that also depends on the current culture name from the base class. Every method wraps
 * a single Context call in AsyncHelper.Async, and reads map rows through the shared mapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSiteRepository : BaseRepository, IMonitoringScheduleSiteRepository
    {
        /// <summary>
        /// Used by both reads to map site result rows to domain items.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSiteRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(
            lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, int siteId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The user id is read inside the lambda, so it is taken when AsyncHelper runs the
                // delegate.
                Context.AddMonitoringScheduleSite(monitoringScheduleId,
                    siteId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // The query name here puts Sites first, but like the other GetForAsync reads it
                // takes just the schedule id and maps to InheritedItem.
                IEnumerable<MonitoringScheduleSiteResult> results =
                    Context.GetSitesForMonitoringSchedule(monitoringScheduleId);
                return _mapper.Map<IEnumerable<InheritedItem>>(results);
            });
        }

        public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the shared HierarchicalItemResult type, so changes to its mapping also
                // affect the sample type and sample point group hierarchies.
                IEnumerable<HierarchicalItemResult> results =
                    Context.GetHierarchicalSitesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
            });
        }

        /// <summary>
        /// Removes one site link, using the same arguments as AddAsync.
        /// </summary>
        public Task RemoveAsync(int monitoringScheduleId, int siteId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveMonitoringScheduleSite(monitoringScheduleId, siteId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
