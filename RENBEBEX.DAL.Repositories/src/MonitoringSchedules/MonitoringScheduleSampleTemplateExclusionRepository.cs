/*
 * Stores and reads the sample template exclusions of one monitoring schedule. AddAsync breaks an
 * ExcludedObject into separate nullable ids, choosing the slot by the object's type. The two reads
 * map the same result type back to ExcludedObject, from a direct query and from a hierarchical
 * one. RemoveAllForAsync clears a schedule's exclusions in a single call. Each method wraps its
 * Context call in AsyncHelper.Async and, when writing, sends the user id from userPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateExclusionRepository : BaseRepository,
        IMonitoringScheduleSampleTemplateExclusionRepository
    {
        /// <summary>
        /// Used by both reads to map MonitoringScheduleSampleTemplateExclusionResult rows to
        /// ExcludedObject.
        /// </summary>
        private readonly IMapper _mapper;

        public MonitoringScheduleSampleTemplateExclusionRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) :
            base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task AddAsync(int monitoringScheduleId, ExcludedObject exclusion,
            UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // ExcludedObjectId goes into exactly one of two slots. For a MonitoringProject
                // type it fills the second argument and the third is null. For a SamplePoint type
                // the reverse holds. For any other ObjectType both are null, so only ObjectId and
                // CopyFromSamplePoint carry the exclusion.
                Context.AddMonitoringScheduleSampleTemplateExclusion(
                    monitoringScheduleId,
                    exclusion.ExcludedObjectType == ObjectType.MonitoringProject
                        ? exclusion.ExcludedObjectId
                        : null,
                    exclusion.ExcludedObjectType == ObjectType.SamplePoint
                        ? exclusion.ExcludedObjectId
                        : null,
                    exclusion.ObjectId,
                    exclusion.CopyFromSamplePoint,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<IEnumerable<ExcludedObject>> GetForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<MonitoringScheduleSampleTemplateExclusionResult> results =
                    Context.GetMonitoringScheduleSampleTemplateExclusions(monitoringScheduleId);
                return _mapper.Map<IEnumerable<ExcludedObject>>(results);
            });
        }

        public Task<IEnumerable<ExcludedObject>> GetHierarchicalForAsync(int monitoringScheduleId)
        {
            return AsyncHelper.Async(() =>
            {
                // It uses the same result type and target as GetForAsync but a different query.
                // Unlike the other hierarchical reads in this folder, it passes no culture name.
                IEnumerable<MonitoringScheduleSampleTemplateExclusionResult> results =
                    Context.GetHierarchicalSampleTemplateExclusionForMonitoringSchedule(monitoringScheduleId);
                return _mapper.Map<IEnumerable<ExcludedObject>>(results);
            });
        }

        public Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The call gets no exclusion id, so there is no way here to drop a single
                // exclusion. Callers wanting a smaller set must remove all and add the rest again.
                Context.RemoveMonitoringScheduleSampleTemplateExclusions(monitoringScheduleId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
