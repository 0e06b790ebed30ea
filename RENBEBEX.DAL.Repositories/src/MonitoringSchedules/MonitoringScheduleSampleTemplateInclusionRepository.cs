/*
 * Stores and reads the sample template inclusions of one monitoring schedule, shaped the same way
 * as the exclusion repository but for IncludedObject. AddAsync splits the included object's id
 * into a project slot or a sample point slot, depending on its type. GetForAsync and
 * GetHierarchicalForAsync both map one result type back to IncludedObject. RemoveAllForAsync
 * clears every inclusion the schedule has in one call. Every call runs in a lambda handed to
 * AsyncHelper.Async, and writes send the user id from userPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateInclusionRepository : BaseRepository,
        IMonitoringScheduleSampleTemplateInclusionRepository
    {
        /// <summary>
        /// Maps MonitoringScheduleSampleTemplateInclusionResult rows to IncludedObject for both
        /// reads.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSampleTemplateInclusionRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) :
            base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, IncludedObject inclusion,
            UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // For example, an inclusion typed SamplePoint with IncludedObjectId 7 sends null
                // as the project argument and 7 as the sample point argument. A MonitoringProject
                // type swaps those. Any other type sends both as null, which leaves just ObjectId
                // and CopyFromSamplePoint.
                Context.AddMonitoringScheduleSampleTemplateInclusion(
                    monitoringScheduleId,
                    inclusion.IncludedObjectType == ObjectType.MonitoringProject
                        ? inclusion.IncludedObjectId
                        : null,
                    inclusion.IncludedObjectType == ObjectType.SamplePoint
                        ? inclusion.IncludedObjectId
                        : null,
                    inclusion.ObjectId,
                    inclusion.CopyFromSamplePoint,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<IncludedObject>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSampleTemplateInclusionResult> results = Context
                    .GetMonitoringScheduleSampleTemplateInclusions(monitoringScheduleId);
                return _mapper.Map<IEnumerable<IncludedObject>>(results);
            });
        }

        public Task<IEnumerable<IncludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // The hierarchical query takes only the schedule id, with no culture name, and
                // gives the same result type as the direct read.
                IEnumerable<MonitoringScheduleSampleTemplateInclusionResult> results =
                    Context.GetHierarchicalSampleTemplateInclusionForMonitoringSchedule(monitoringScheduleId);
                return _mapper.Map<IEnumerable<IncludedObject>>(results);
            });
        }

        public Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // This is the only removal here, and it works per schedule. Replacing a schedule's
                // inclusions means calling this and then AddAsync for each one you keep.
                Context.RemoveMonitoringScheduleSampleTemplateInclusions(monitoringScheduleId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
