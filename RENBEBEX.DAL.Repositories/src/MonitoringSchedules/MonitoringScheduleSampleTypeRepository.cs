/*
 * Reads and changes the sample types linked to a monitoring schedule. It adds or removes one type
 * at a time, with the user id taken from userPrincipalities. It reads the schedule's types as
 * inherited items or as a hierarchy built with the current culture name, and it lists types
 * through the unselected query. Each method sends one call to the base class's Context inside a
 * lambda passed to AsyncHelper.Async, then maps results through the shared mapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSampleTypeRepository : BaseRepository, IMonitoringScheduleSampleTypeRepository
    {
        /// <summary>
        /// Used by the three reads, which map to id/text pairs, InheritedItem and HierarchicalItem.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSampleTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(
            lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Sends only the two ids and the user id. The sample type gets no order or status,
                // unlike the sample point and sample template adds.
                Context.AddMonitoringScheduleSampleType(monitoringScheduleId, sampleTypeId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSampleTypeUnselectedResult> results =
                    Context.GetMonitoringScheduleSampleTypesUnselected(-1);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // This read takes only the schedule id. The culture name is used only by the
                // hierarchical read below.
                IEnumerable<MonitoringScheduleSampleTypeResult> results =
                    Context.GetMonitoringScheduleSampleTypes(monitoringScheduleId);
                return _mapper.Map<IEnumerable<InheritedItem>>(results);
            });
        }

        public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Maps to the shared HierarchicalItemResult and HierarchicalItem types, the same
                // pair used for sample point groups and sites.
                IEnumerable<HierarchicalItemResult> results =
                    Context.GetHierarchicalSampleTypesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
            });
        }

        public Task RemoveAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Mirrors AddAsync with the same id and user id arguments, sent to the remove
                // call.
                Context.RemoveMonitoringScheduleSampleType(monitoringScheduleId,
                    sampleTypeId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
