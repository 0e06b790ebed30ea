using Ninject;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Thresholds;
using System.Linq;

#nullable enable
namespace RENBEBEX.DAL.Repositories.Thresholds {
   /// <summary>
   /// Represents a repository used to perform CRUD operations on threshold rules.
   /// </summary>
   public class ThresholdRuleRepository : BaseRepository, IThresholdRuleRepository {
      #region Fields

      private readonly IMapper _mapper;

      #endregion

      #region Constructors

      /// <summary>
      /// Initialises a new instance of the ThresholdRuleRepository class.
      /// </summary>
      /// <param name="lazyContext"></param>
      /// <param name="mapper"></param>
      public ThresholdRuleRepository(
        [Named(DependencyNames.LazyDataContext)] System.Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext) {
         _mapper = mapper;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Adds a new threshold rule.
      /// </summary>
      /// <param name="userPrincipalities"></param>
      /// <param name="thresholdRule"></param>
      /// <returns></returns>
      public Task<int> AddAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule) =>
        UpdateAsync(userPrincipalities, thresholdRule);

      /// <summary>
      /// Deletes an existing threshold rule.
      /// </summary>
      /// <param name="userPrincipalities"></param>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdRuleId) => AsyncHelper.Async(
        () => {
           // The rule is soft-deleted by status rather than removed, so RestoreAsync can bring it
           // back by setting the status to Active again.
           Context.UpdateThresholdRuleStatus(thresholdRuleId, false, (byte)StatusState.Deleted, userPrincipalities.GetUpdateDesktopUserId());
           // The favourites entry is removed after the status change; restoring the rule does not
           // add it back, so a restored rule stays out of favourites.
           Context.RemoveFromFavourites("THRRL", thresholdRuleId);
        });

      /// <summary>
      /// Restores a deleted threshold rule.
      /// </summary>
      /// <param name="userPrincipalities"></param>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdRuleId) => AsyncHelper.Async(
        () => { Context.UpdateThresholdRuleStatus(thresholdRuleId, false, (byte)StatusState.Active, userPrincipalities.GetUpdateDesktopUserId()); });

      /// <summary>
      /// Updates an existing threshold rule.
      /// </summary>
      /// <param name="userPrincipalities"></param>
      /// <param name="thresholdRule"></param>
      /// <returns></returns>
      public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule) =>
        AsyncHelper.Async(() => Context.SaveThresholdRule(
          thresholdRule.Id,
          thresholdRule.ThresholdId,
          thresholdRule.Name,
          thresholdRule.ApplyTimeFilter,
          thresholdRule.StartTime,
          thresholdRule.EndTime,
          thresholdRule.ApplyMonthFilter,
          (byte?)thresholdRule.StartMonth,
          (byte?)thresholdRule.EndMonth,
          thresholdRule.IncludeMonday,
          thresholdRule.IncludeTuesday,
          thresholdRule.IncludeWednesday,
          thresholdRule.IncludeThursday,
          thresholdRule.IncludeFriday,
          thresholdRule.IncludeSaturday,
          thresholdRule.IncludeSunday,
          thresholdRule.LevelTypeID,
          thresholdRule.AllVariables,
          thresholdRule.AllSamplePoints,
          thresholdRule.AllDataSources,
          thresholdRule.AllSampleTypes,
          thresholdRule.AllDataQualifiers,
          (byte)thresholdRule.FilterMode,
          thresholdRule.FilterObjectId,
          (byte?)thresholdRule.FilterConstraint,
          thresholdRule.FilterLowerValue,
          thresholdRule.FilterUpperValue,
          (int?)thresholdRule.FilterInterpolationRule,
          (byte?)thresholdRule.FilterLocationMapping,
          thresholdRule.FilterSamplePointId,
          (int?)thresholdRule.ComparisonInterpolationRule,
          (byte)thresholdRule.ComparisonType,
          thresholdRule.ComparisonObjectId,
          (byte?)thresholdRule.ComparisonLocationMapping,
          thresholdRule.ComparisonSamplePointId,
          thresholdRule.StartDate,
          thresholdRule.EndDate,
          thresholdRule.ExceedanceCount,
          thresholdRule.SuccessorThresholdRuleID,
          (byte?)thresholdRule.ComparisonOperator,
          (int)thresholdRule.Status,
          userPrincipalities.GetUpdateDesktopUserId(),
          (byte)thresholdRule.ExceedanceMode,
          (byte?)thresholdRule.ExceedancePeriod,
          0,
          thresholdRule.IndirectBreaches ?? false));

      /// <summary>
      /// Gets all threshold rules that apply to the specified condition.
      /// </summary>
      /// <param name="obligationConditionId"></param>
      /// <returns></returns>
      public Task<IEnumerable<ThresholdRule>> GetByConditionAsync(int obligationConditionId) =>
        AsyncHelper.Async(() => {
           // Only links with type 1 are treated as threshold rules. Each link's rule is looked up
           // one at a time, so this issues one query per link, and a link whose rule row is
           // missing yields a null entry in the list passed to the mapper.
           var rules = (from l in Context.sproc_Obligation_Condition_ListLinks(obligationConditionId).ToList() where l.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.Threshold select Context.tblThresholdRules.FirstOrDefault(t => t.lThresholdRuleID == l.SubID)).ToList();
           // Rules are mapped from the raw table rows here, not from the stored procedure result
           // used by GetAsync.
           return _mapper.Map<IEnumerable<ThresholdRule>>(rules);
        });

      /// <summary>
      /// Gets all threshold rules in use by a selection.
      /// </summary>
      /// <param name="selectionId"></param>
      /// <returns></returns>
      public Task<IEnumerable<KeyValuePair<int, string>>> GetBySelectionAsync(int selectionId) =>
        AsyncHelper.Async(
          () => Context.GetThresholdRulesForSelection(selectionId)
                       .Select(x => new KeyValuePair<int, string>(x.lThresholdRuleId, x.sRuleName)));

      /// <summary>
      /// Gets all threshold rules.
      /// </summary>
      /// <param name="includeThresholdName"></param>
      /// <returns></returns>
      public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool includeThresholdName = false) =>
        AsyncHelper.Async(
          () => {
             // A threshold id of 0 is passed to list rules across every threshold rather than for
             // one threshold.
             var rules = Context.GetThresholdRuleList(0);
             // The IncludeThresholdName flag is passed to the mapping profile through the mapping
             // options, so the profile decides whether the threshold name is added to each display
             // string.
             return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(rules, opts => opts.Items["IncludeThresholdName"] = includeThresholdName);
          });

      /// <summary>
      /// Gets all threshold rules for a specific threshold.
      /// </summary>
      /// <param name="thresholdId"></param>
      /// <returns></returns>
      public Task<IEnumerable<ThresholdRuleListItem>> GetForAsync(int thresholdId) =>
        AsyncHelper.Async(
          () => {
             // The same list call as GetAllAsync, but scoped to a single threshold id.
             var rules = Context.GetThresholdRuleList(thresholdId);
             return _mapper.Map<IEnumerable<ThresholdRuleListItem>>(rules);
          });

      /// <summary>
      /// Gets a threshold rule by id.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<ThresholdRule?> GetAsync(int thresholdRuleId) =>
        AsyncHelper.Async(
          () => {
             // When no rule matches the id, the result depends on the mapping of the null or empty
             // result, which is why the return type is nullable.
             var thresholdRule = Context.GetThresholdRule(thresholdRuleId);
             return _mapper.Map<ThresholdRule>(thresholdRule);
          });

      /// <summary>
      /// Gets a threshold rule by its name.
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      public Task<ThresholdRule?> GetByNameAsync(string name) =>
        AsyncHelper.Async(
          () => {
             // The name is trimmed before comparison, so a name with leading or trailing spaces
             // still finds the stored rule; the stored names themselves are compared as they are.
             name = name.Trim();
             // Only the first match is returned, so a duplicate name resolves to one rule
             // whichever the query yields first. Deleted rules are not excluded here.
             var entity = Context.tblThresholdRules.FirstOrDefault(x => x.sRuleName == name);
             return _mapper.Map<ThresholdRule>(entity);
          });

      /// <summary>
      /// Updates the order of a threshold rule.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <param name="order"></param>
      /// <returns></returns>
      public Task UpdateOrderAsync(int thresholdRuleId, int order) =>
        AsyncHelper.Async(
          () => Context.UpdateThresholdRuleOrder(thresholdRuleId, order));

      /// <summary>
      /// Gets the change history for the specified entity.
      /// </summary>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int thresholdRuleId) =>
        AsyncHelper.Async(
          () => {
             // The history is materialised before mapping, so the query runs inside the async call
             // rather than when the caller enumerates the result.
             var audits = Context.GetThresholdRuleHistory(thresholdRuleId).ToList();
             return _mapper.Map<IEnumerable<AuditHistory>>(audits);
          });

      /// <summary>
      /// Returns a list of threshold rules that have been deleted.
      /// </summary>
      /// <param name="userPrincipalities"></param>
      /// <returns></returns>
      public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities) =>
        AsyncHelper.Async(
          () => {
             // The deleted list is filtered by the caller's user id, role for this database, group
             // ids and desktop user id, so different users can see different deleted rules.
             var result = Context.GetDeletedThresholdRules(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
             return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
          });

      /// <summary>
      /// Synchronises the list of sample points for a threshold rule.
      /// </summary>
      /// <param name="samplePointIds"></param>
      /// <param name="thresholdId"></param>
      /// <param name="thresholdRuleId"></param>
      /// <returns></returns>
      public Task SyncSamplePointsForListThresholdRuleAsync(IEnumerable<int> samplePointIds, int thresholdId, int? thresholdRuleId) =>
        AsyncHelper.Async(() => Context.SyncSamplePointsForListThresholdRule(samplePointIds, thresholdId, thresholdRuleId));

      #endregion
   }
}
