/*
 * Manages the ordered list of sample templates linked to a monitoring schedule. Writes add one
 * template at a given order or remove one by id, sending the user id from userPrincipalities.
 * Reads return the schedule's templates, either with or without invalid ones, and all templates
 * through the unselected query, and a hierarchical view built with the current culture name. Each
 * method wraps a single Context call in AsyncHelper.Async and maps the rows through the shared
 * mapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateRepository : BaseRepository,
        IMonitoringScheduleSampleTemplateRepository
    {
        /// <summary>
        /// Maps four different result types in this class, so each one needs a mapping to its
        /// target type.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSampleTemplateRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(
            lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, int sampleTemplateId, int order,
            UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // order is passed on unchanged. This class does not check that the order is unique
                // or in range for the schedule.
                Context.AddMonitoringScheduleSampleTemplate(monitoringScheduleId, sampleTemplateId, order,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// Shortcut that excludes invalid templates by passing false. Callers needing them must use
        /// the two-argument overload.
        /// </summary>
        public Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int monitoringScheduleId)
        {
            return GetForAsync(monitoringScheduleId, false);
        }

        public Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int monitoringScheduleId,
            bool includeInvalidSampleTemplates)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSampleTemplateResult> results = Context
                    .GetMonitoringScheduleSampleTemplates(monitoringScheduleId, includeInvalidSampleTemplates);
                return _mapper.Map<IEnumerable<OrderedInheritedItem>>(results);
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // The call passes the fixed argument -1, not a schedule id from the caller, so
                // this read does not depend on any schedule of the caller's.
                IEnumerable<MonitoringScheduleSampleTemplateUnselectedResult> results =
                    Context.GetMonitoringScheduleSampleTemplatesUnselected(-1);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public Task<IEnumerable<HierarchicalSampleTemplate>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only this read sends CurrentCultureName from the base class.
                IEnumerable<HierarchicalSampleTemplateResult> results =
                    Context.GetHierarchicalSampleTemplatesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);
                return _mapper.Map<IEnumerable<HierarchicalSampleTemplate>>(results);
            });
        }

        public Task RemoveAsync(int monitoringScheduleId, int sampleTemplateId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes one template link by its id. No remove-all is offered here, unlike some
                // sibling repositories.
                Context.RemoveMonitoringScheduleSampleTemplate(monitoringScheduleId, sampleTemplateId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
