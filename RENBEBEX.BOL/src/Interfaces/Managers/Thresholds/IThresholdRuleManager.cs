using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Thresholds
{
    /// <summary>
    /// Manages the rules within a threshold, their table values and their actions.
    /// </summary>
    public interface IThresholdRuleManager
    {
        /// <summary>
        /// transitionRuleId and copyRuleId are both optional; copyRuleId names a rule to copy from.
        /// </summary>
        Task<int> AddAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule, int? transitionRuleId, int? copyRuleId);

        Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdRuleId);

        Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdRuleId);

        Task<IEnumerable<ThresholdRuleListItem>> GetForAsync(int thresholdId);

        Task<ThresholdRule> GetAsync(int thresholdRuleId);

        Task<ThresholdRule> GetByNameAsync(string name);
        
        Task SaveAsync(int thresholdRuleId, ThresholdTableValue thresholdTableValue, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Batch form of the single-value save, for one rule.
        /// </summary>
        Task SaveAsync(int thresholdRuleId, IEnumerable<ThresholdTableValue> thresholdTableValues, UserPrincipalities userPrincipalities);

        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ThresholdRule thresholdRule);

        /// <summary>
        /// The order of thresholdRuleIds gives the new rule order within the threshold.
        /// </summary>
        Task UpdateOrderAsync(int thresholdId, IEnumerable<int> thresholdRuleIds);

        /// <summary>
        /// Gets the table for the specified rule.
        /// </summary>
        /// <param name="thresholdRuleId">The ID of the rule.</param>
        /// <returns>The rule with all of its table values applied.</returns>
        Task<ThresholdTable> GetTableAsync(int thresholdRuleId);

        /// <summary>
        /// Gets the action for a rule at one sample point and variable.
        /// </summary>
        Task<ThresholdAction> GetActionAsync(int thresholdRuleId, int samplePointId, int variableId);
        
        /// <summary>
        /// Overload without a sample point.
        /// </summary>
        Task<ThresholdAction> GetActionAsync(int thresholdRuleId, int variableId);
        
        /// <summary>
        /// When applyToColumn is true, the action is requested for the whole column rather than one
        /// cell.
        /// </summary>
        Task UpdateAsync(UserPrincipalities userPrincipalities, int thresholdRuleId, ThresholdAction thresholdAction, bool applyToColumn);

        /// <summary>
        /// Returns all active Trigger rules from all active thresholds. May be restricted to validation rules,
        /// and the Threhold name appended to the Rule Name.
        /// </summary>
        /// <param name="includeThresholdName">Appends the Threshold Name to the Rule Name if true.</param>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool includeThresholdName = false);
        
        /// <summary>
        /// Deleted rules are listed per user.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities);
    }
}
