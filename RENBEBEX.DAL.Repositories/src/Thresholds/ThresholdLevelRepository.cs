/*
 * Runs database routines that keep threshold levels in step with their rule and threshold. They
 * sync levels to a rule, update a threshold's source and level associations, and delete unassigned
 * level objects. Each method makes one context call and returns no data.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Threading.Tasks;

    public class ThresholdLevelRepository : BaseRepository, IThresholdLevelRepository
    {
        private readonly IMapper _mapper;

        public ThresholdLevelRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task SyncThresholdRuleAsync(int thresholdRuleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The sync is recorded against the caller's update desktop user id, taken from the
                // principalities.
                Context.ThresholdLevelSyncThresholdRule(thresholdRuleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task UpdateSourceAndLevelsAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                // Takes only the threshold id; no user id is passed for this update.
                Context.UpdateThresholdSourceAndLevelAssociations(thresholdId);
            });
        }

        public Task DeleteUnassignedObjectsAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ThresholdLevelDeleteUnassignedObjects(thresholdId);
            });
        }
    }
}
