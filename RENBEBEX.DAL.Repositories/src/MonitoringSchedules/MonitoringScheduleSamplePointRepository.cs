/*
 * Reads and changes the sample points attached to one monitoring schedule. Each method puts one
 * Context call in a lambda and returns the Task from AsyncHelper.Async. Three reads give different
 * shapes of the same link: status items, id/text pairs, or hierarchical points built with the
 * current culture name. Writes add one point with its status, sample type and order, or remove the
 * whole set for a schedule. Every write sends the user id from userPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSamplePointRepository : BaseRepository, IMonitoringScheduleSamplePointRepository
    {
        /// <summary>
        /// Shared by all three reads. Each read maps a different result type, so each needs its own
        /// mapping in the mapper's configuration.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSamplePointRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(
            lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, int samplePointId, SampleStatus sampleStatus, int sampleTypeId,
            int order, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // SampleStatus is turned into an int flag. Required becomes 1 and any other member
                // becomes 0. sampleTypeId and order are passed on unchanged, with no range check
                // here, so duplicate or out-of-range orders are left to the context call.
                Context.AddMonitoringScheduleSamplePoint(monitoringScheduleId,
                    samplePointId,
                    sampleStatus == SampleStatus.Required ? 1 : 0,
                    sampleTypeId,
                    order,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<SamplePointInheritedItem>> GetStatusForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // This is the status read. It maps to SamplePointInheritedItem, whereas
                // GetForAsync maps a different result type to plain id/text pairs.
                IEnumerable<MonitoringScheduleSamplePointStatusResult> results = Context
                    .GetMonitoringScheduleSamplePointStatus(monitoringScheduleId);
                return _mapper.Map<IEnumerable<SamplePointInheritedItem>>(results);
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSamplePointResult> results =
                    Context.GetMonitoringScheduleSamplePoints(monitoringScheduleId);
                // The pair shape depends on how the mapper is configured for
                // MonitoringScheduleSamplePointResult. This class does not choose which fields
                // become the key and the value.
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public Task<IEnumerable<HierarchicalSamplePoint>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the hierarchical read sends CurrentCultureName from the base class.
                IEnumerable<HierarchicalSamplePointResult> results =
                    Context.GetHierarchicalSamplePointsForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<IEnumerable<HierarchicalSamplePoint>>(results);
            });
        }

        /// <summary>
        /// There is no remove for a single point here. The call gets only the schedule id and the
        /// user id, so a caller wanting to change one point has no narrower remove in this class.
        /// </summary>
        public Task RemoveAllAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveAllMonitoringScheduleSamplePoint(monitoringScheduleId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
