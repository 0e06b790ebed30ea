/*
 * Reads and writes threshold instances, which are keyed by rule, sample point and variable, and
 * runs the database-side copy, sync and cleanup routines for them. Every write passes
 * GetUpdateDesktopUserId from the caller's principalities. The two reads each map the single
 * returned row to a ThresholdAction.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Threading.Tasks;

    public class ThresholdInstanceRepository : BaseRepository, IThresholdInstanceRepository
    {
        private readonly IMapper _mapper;

        public ThresholdInstanceRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<ThresholdAction> GetAsync(int thresholdRuleId, int samplePointId, int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetThresholdInstance(thresholdRuleId, samplePointId, variableId);
                return _mapper.Map<ThresholdAction>(result);
            });
        }

        /// <summary>
        /// Same lookup as the three-id overload but with null for the sample point, so the instance
        /// is looked up by rule and variable alone.
        /// </summary>
        public Task<ThresholdAction> GetAsync(int thresholdRuleId, int variableId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetThresholdInstance(thresholdRuleId, null, variableId);
                return _mapper.Map<ThresholdAction>(result);
            });
        }

        public Task UpdateAsync(UserPrincipalities userPrincipalities, int thresholdRuleId, ThresholdAction thresholdAction, bool applyToColumn)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the SaveThresholdInstance overload that takes the action's id, name, action
                // and comment plus applyToColumn; no lower or upper values are passed here.
                Context.SaveThresholdInstance(thresholdRuleId, thresholdAction.Id, thresholdAction.Name, thresholdAction.Action, thresholdAction.Comment, applyToColumn, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task SaveAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the other SaveThresholdInstance overload, taking the sample point,
                // variable, lower and upper values from the table cell; SaveAsync and DeleteAsync
                // both identify a cell by rule, sample point and variable.
                Context.SaveThresholdInstance(thresholdRuleId, thresholdTableValue.SamplePointId, thresholdTableValue.VariableId, thresholdTableValue.Lower, thresholdTableValue.Upper, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task DeleteAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteThresholdInstance(thresholdRuleId, thresholdTableValue.SamplePointId, thresholdTableValue.VariableId);
            });
        }

        public Task DeleteUnassignedObjectsAsync(int thresholdId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ThresholdInstanceDeleteUnassignedObjects(thresholdId);
            });
        }

        public Task CopyAsync(int fromThresholdRuleId, int toThresholdRuleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Copies from one rule to another in one database call; the source and target are
                // given by rule id, in that order.
                Context.ThresholdInstanceCopy(fromThresholdRuleId, toThresholdRuleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task SyncThresholdRuleAsync(int thresholdRuleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ThresholdInstanceSyncThresholdRule(thresholdRuleId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task SyncAllAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Runs the sync for all instances rather than for one rule, passing the updating
                // desktop user and 0 as the second argument.
                Context.SyncThresholdInstances(userPrincipalities.GetUpdateDesktopUserId(), 0);
            });
        }
    }
}
